namespace ValtaVel.Utility.Queue
{
    /// <summary>
    /// 回调
    /// </summary>
    public delegate void ReceiveEventHandler(object sender, ReceiveEventArgs e);


    /// <summary>
    /// 异步回调，委托
    /// </summary>
    public delegate void AnonymousHandler();
}
