/*
 * Heater raises Boiled once its simulated water temperature passes 95. Alarm and Display supply
 * handlers that print the heater's area, type and current temperature to the console. The caller
 * attaches handlers to Boiled, then calls BoilWater, which drives the loop; OnBoiled passes each
 * reading on to the handlers.
 */
using System;

namespace ZenlaLia_Buying.Delegate
{
    public class Heater
    {
        public string type = "热水器型号"; // 型号
        public string area = "生产地址";   // 产地
        private int temperature;           // 声明代表温度的字段

        // 声明委托
        public delegate void BoiledEventHandler(object sender, BoiledEventArgs e);
        // 声明基于上面委托的事件
        public event BoiledEventHandler Boiled;

        //定义BoiledEventArgs类，传递给Observer 
        //所传递的参数必须从EventArgs派生 
        public class BoiledEventArgs : EventArgs
        {
            public readonly int temperature;
            public BoiledEventArgs(int temperature)
            {
                this.temperature = temperature;
            }
        }
        // 可以供继承自Heater类的对象重写，
        // 以便继承类拒绝其他对象对它的监视
        protected virtual void OnBoiled(BoiledEventArgs e)
        {
            // With no handler attached, Boiled is null, so this check lets BoilWater run without
            // throwing and simply raise nothing.
            if (Boiled != null)   // 如果有对象注册
                Boiled(this, e);  // 调用所有注册对象的方法
        }

        // 烧水，会触发Boiled事件
        public void BoilWater()
        {
            // i runs from 0 to 99 and only 96, 97, 98 and 99 pass the test, so one call raises
            // Boiled four times.
            for (int i = 0; i <= 99; i++)
            {
                temperature = i;
                if (temperature > 95)  // 如果温度大于95度，则触发Boiled事件
                {
                    BoiledEventArgs e = new BoiledEventArgs(temperature);
                    OnBoiled(e);    // 调用OnBoiled方法
                }
            }
        }
    }
    //声明Alarm类，用来处理类的事件 
    //定义一个或多个事件处理方法MakeAlert，报警 
    public class Alarm
    {
        public void MakeAlert(object sender, Heater.BoiledEventArgs e)
        {
            // The cast expects the Heater that raised the event; a sender of any other type throws
            // InvalidCastException.
            Heater heater = (Heater)sender;
            System.Console.WriteLine("Alarm：{0} - {1}: ", heater.area, heater.type);
            System.Console.WriteLine("Alarm: 嘀嘀嘀，水已经 {0} 度了：", e.temperature);
            System.Console.WriteLine();
        }
    }
    //Display类，用来处理事件 
    //定义了一个多事件处理方法，显示信息 
    public class Display
    {
        public static void ShowMsg(object sender, Heater.BoiledEventArgs e)
        {
            // Same cast as in Alarm, so this handler also works only when the sender is a Heater.
            Heater heater = (Heater)sender;
            System.Console.WriteLine("Display：{0} - {1}: ", heater.area, heater.type);
            System.Console.WriteLine("Display：水快烧开了，当前温度：{0}度。", e.temperature);
            System.Console.WriteLine();
        }
    }
}
