/*
 * Builds the HTML for a page-navigation bar in an ASP.NET WebForms page from a PageStructure
 * holding the record count, page size and current page. Each property setter also writes its value
 * into ViewState under "PageControlState_" plus the control ID and a suffix, and RenderControl
 * reads those keys back into the properties before calling GetContentHTML, so settings carry
 * across postbacks. GetContentHTML works out the page count and which window of page numbers to
 * show. It then appends first, previous, numbered, "more", next and last buttons, an optional
 * record message and an optional go-to-page box inside one container tag. Each link comes from
 * createPageButton, which asks getLinkUrl to rebuild the current URL, or a TargetUrlFormat
 * template, with the target page number substituted. The design-time path passes true to
 * GetContentHTML and builds links without touching the HTTP request.
 */
using System;
using System.Collections;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ValtaVel.Database;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace ZenlaLia.Public.Control
{
    /// <summary>
    /// 分页控件，负责数据分页导航的显示
    /// </summary>
    [Designer(typeof(PageDesign))]
    [ToolboxData("<{0}:Pagination runat=\"server\"></{0}:Pagination>")]
    public class Pagination : WebControl
    {
        /// <summary>
        /// Supplies Counts, PageSize and CurrPage; GetContentHTML writes PageCount back into it and
        /// may lower CurrPage, so the object is changed by rendering.
        /// </summary>
        private PageStructure pagestructure;//控件数据源
        private string pageMessageFormat;//分页信息的显示格式
        private string cpagequeryname;//当前页导航按钮请求参数的名字
        /// <summary>
        /// Zero means unset: the DisplayPage getter turns it into 5. Negative values are kept as
        /// they are.
        /// </summary>
        private int displayPage;//每次显示几个页码
        /// <summary>
        /// Rebuilt on every getLinkUrl call. GetContentHTML reads it after the buttons are built,
        /// so the go-to-page box gets the URL template left by the last getLinkUrl call of the same
        /// render.
        /// </summary>
        private StringBuilder linkUrl;//用于分页的超链接链接的URL
        private string currentPageClassName;//当前页的样式名字
        private string pageNumberClassName;//页码按钮的样式名字
        private string firstAndLastClassName;//第一个和最后一个按钮的样式名字
        private string morePageClassName;//更多按钮的样式名字
        /// <summary>
        /// Set only by GetContentHTML(true) and never reset, so once an instance has produced
        /// design output, getLinkUrl skips the HTTP request for it from then on.
        /// </summary>
        private bool isDesignMode = false;//是否为设计模式
        private string displaymessageClassName;//消息信息的CSS类名
        private string firstImage;//第一页导航按钮的图片
        private string lastImage;//最后一页导航按钮的图片
        private string firstText;//第一页导航的显示文本
        private string lastText;//最后一页导航的显示文本
        private string moreImage;//更多导航按钮的图片
        private string moreText;//更多导航按钮的显示文本
        private string navigationabateClassName;//页首和页尾按钮无效时的样式类名
        private string noData;//没有任何数据时，显示的文字
        private bool displaymessage;//是否显示记录信息
        private bool displayGoPage;//是否显示指定页面区域
        private bool displayGoPageButton;//是否显示指定页面按钮
        private string nextPageText;//下一页导航显示的文本
        private string previousPageText;//上一页导航显示的文本
        private string nextPageImg;//下一页导航显示的图片
        private string previousPageImg;//上一页导航显示的图片
        private string npButtonClass;//上一页下一页按钮的类名
        private string nodataNPButtonClass;//上一页下一页在无数据的情况下显示的文本和图片
        /// <summary>
        /// Used unescaped for both the opening and closing tag, so it must be a bare element name.
        /// </summary>
        private string panelTag = "div";//控制容器展示的方式,主要用于负责分页按钮的默认容器设置为div,如果分页控件放在select,table元素中时,必须修改为对应元素,将其设置为:p|span
        /// <summary>
        /// Passed to string.Format with the page number as {0}; the result is inserted without HTML
        /// encoding.
        /// </summary>
        private string currentpagetextformat = "{0}";//当前页码显示的格式
        private string pagetextformat = "{0}";//页码按钮显示的格式
        private string target;//链接的Target
        /// <summary>
        /// When non-empty, getLinkUrl builds links from this template instead of copying the
        /// current query string.
        /// </summary>
        private string targetUrlFormat;//链接的格式化目标字符串
        private string goPageTextClass;//跳转控件的文本框的css类名
        private string goPageButtonClass;//跳转按钮的css类名
        private string goPageButtonText;//跳转按钮显示的文本
        private string goPageText;//跳转区域显示的文本
        /// <summary>
        /// The four navigation switches start as true, so first, last, previous and next are shown
        /// unless turned off.
        /// </summary>
        private bool displayfirstpagebutton = true;//是否显示第一页的导航
        private bool displaylastpagebutton = true;//是否显示最后一页的导航
        private bool displaypreviousbutton = true;//是否显示上一页导航
        private bool displaynextbutton = true;//是否显示下一页导航

        /// <summary>
        /// Returns an empty string when there is no data source, and the NoData text when there are
        /// no pages. Otherwise it returns the whole bar. With DisplayPage below 1, or with no more
        /// pages than DisplayPage, every page number is listed. Otherwise the pages are split into
        /// groups of DisplayPage: the first group shows pages 1..DisplayPage and a "more" link to
        /// DisplayPage+1. The last group shows a "more" link back and its own pages. A middle group
        /// is framed by "more" links on both sides.
        /// </summary>
        internal string GetContentHTML(bool design)
        {
            // Design mode replaces whatever data source was set with a new PageStructure, so
            // designer output doesn't depend on runtime data.
            if (design)
            {
                pagestructure = new PageStructure();
                isDesignMode = true;
            }
            // Without a data source nothing at all is rendered, not even the container tag.
            if (pagestructure == null)
            {
                return "";
            }
            StringBuilder stringBuilder = new StringBuilder();
            // The division is done in double so the remainder rounds up: 23 records at 10 per page
            // gives 2.3, which Math.Ceiling turns into 3 pages.
            pagestructure.PageCount = (int)Math.Ceiling(((double)PageStruct.Counts / (double)PageStruct.PageSize));
            //计算总页数 
            int pageCount = pagestructure.PageCount;
            //计算有多少组
            int groupCount = (int)Math.Ceiling((double)pageCount / (double)DisplayPage);
            //如果没有数据，显示没有数据时的文本
            if (pageCount < 1)
            {
                // Returned alone, without the container tag; for example, Counts of 0 gives 0
                // pages and only this text.
                return NoData;
            }

            //如果当前页大于总数，则等于总数
            if (PageStruct.CurrPage > pageCount)
            {
                // Only the upper end is clamped, and the clamp is written into the shared
                // PageStructure. A request for page 9 of 4 renders and reports page 4.
                PageStruct.CurrPage = pageCount;
            }
            //面板，表示一组分页按钮
            stringBuilder.AppendFormat("<{1}{0}>", (CssClass == "" ? "" : " class=\"" + CssClass + "\""), panelTag);
            //显示首页
            if (pageCount > 2 && DisplayFirstPageButton && DisplayPage >= 1)
            {
                // First-page navigation needs more than two pages and a DisplayPage of at least 1.
                // With two pages, previous and next already reach both ends.
                string s = "";
                // On page 1 the first-page control is drawn without a link, as a span or an image
                // carrying NavigationAbateClassName.
                if (PageStruct.CurrPage == 1)
                {
                    s = FirstImage == "" || FirstImage == null ? String.Format("<span{0}>{1}</span>", NavigationAbateClassName == null || NavigationAbateClassName == "" ? "" : string.Format(" class=\"{0}\"", NavigationAbateClassName), HttpUtility.HtmlEncode(FirstText)) : string.Format("<img alt=\"第一页\" src=\"{0}\"{1} />", FirstImage, NavigationAbateClassName == null || NavigationAbateClassName == "" ? "" : string.Format(" class=\"{0}\"", NavigationAbateClassName));
                    stringBuilder.Append(s);
                }
                else
                {
                    // Text is HTML-encoded before it goes into the link; an image path is used as
                    // given.
                    s = FirstImage == "" || FirstImage == null ? string.Format("{0}", HttpUtility.HtmlEncode(FirstText)) : string.Format("<img alt=\"第一页\" src=\"{0}\" />", FirstImage);
                    // Uses the overload that takes a class, so FirstAndLastClassName replaces
                    // PageNumberClassName here.
                    stringBuilder.Append(createPageButton(s, FirstAndLastClassName == null ? "" : FirstAndLastClassName, "1"));
                }

            }
            //上一页
            if (pageCount > 1 && DisplayPreviousButton)
            {
                // Previous needs at least two pages; on page 1 it is drawn unlinked with
                // NoDataNPButtonClass instead of being hidden.
                string s = "";
                if (PageStruct.CurrPage == 1)
                {
                    // In this unlinked form PreviousPageText is inserted as it is; only the linked
                    // form below HTML-encodes it.
                    s = (PreviousPageImg == null || PreviousPageImg == "" ? String.Format("<span{0}>{1}</span>", (NoDataNPButtonClass != null && NoDataNPButtonClass != "") ? string.Format(" class=\"{0}\"", NoDataNPButtonClass) : "", PreviousPageText) : String.Format("<img alt=\"上一页\" src=\"{0}\"{1} />", PreviousPageImg, (NoDataNPButtonClass != null && NoDataNPButtonClass != "") ? string.Format(" class=\"{0}\"", NoDataNPButtonClass) : ""));
                    stringBuilder.Append(s);
                }
                else
                {
                    s = (PreviousPageImg == null || PreviousPageImg == "" ? String.Format("{0}", HttpUtility.HtmlEncode(PreviousPageText)) : String.Format("<img alt=\"上一页\" src=\"{0}\" />", PreviousPageImg));
                    // The int is boxed as object and turned into text by getLinkUrl through
                    // ToString.
                    stringBuilder.Append(createPageButton(s, NPButtonClass, PageStruct.CurrPage - 1));
                }
            }
            //分页按钮
            if (DisplayPage < 1)
            {
                //显示全部页
                render(stringBuilder, 1, pageCount, PageStruct.CurrPage);
            }
            else
            {
                //总页数小于每次显示的页数时
                if (pageCount < DisplayPage || pageCount == DisplayPage)
                {
                    //显示全部页
                    render(stringBuilder, 1, pageCount, PageStruct.CurrPage);
                }
                else
                {
                    //当前页小于默认页
                    if (PageStruct.CurrPage <= DisplayPage && pageCount > DisplayPage)
                    {
                        //显示默认页面
                        render(stringBuilder, 1, DisplayPage, PageStruct.CurrPage);
                        //更多页按钮
                        stringBuilder.Append(createMoreButton((DisplayPage + 1).ToString()));
                    }
                    else
                    {
                        //最后一组
                        if ((PageStruct.CurrPage <= pageCount && PageStruct.CurrPage > (groupCount - 1) * DisplayPage))
                        {
                            // Last group: groupCount is pages divided by DisplayPage, rounded up.
                            // With 12 pages and DisplayPage 5, groupCount is 3 and the last group
                            // starts after page 10, so current page 11 or 12 gives a "more" link
                            // to page 10 followed by pages 11 and 12.
                            stringBuilder.Append(createMoreButton((DisplayPage * (groupCount - 1)).ToString()));
                            // The range stops at pageCount, so a short last group shows only the
                            // pages that exist.
                            render(stringBuilder, DisplayPage * (groupCount - 1) + 1, pageCount, PageStruct.CurrPage);
                        }
                        else
                        {
                            //计算得到应该显示最大页的标识值：大于当前页能整除指定页码数的页码
                            int maxVisiblePage = PageStruct.CurrPage % DisplayPage == 0 ? PageStruct.CurrPage : 
                                PageStruct.CurrPage + (DisplayPage - PageStruct.CurrPage % DisplayPage);
                            //计算最小的页
                            int minVisiblePage = (maxVisiblePage - DisplayPage + 1);
                            // Middle group: the window ends at the next multiple of DisplayPage at
                            // or after the current page. With current page 7 and DisplayPage 5, 7
                            // % 5 is 2, so the maximum is 7 + 3 = 10 and the minimum is 6. The
                            // links are "more" to 5, pages 6 to 10, then "more" to 11.
                            stringBuilder.Append(createMoreButton((minVisiblePage - 1).ToString()));
                            // The current page inside the window is drawn as a span by render, not
                            // as a link.
                            render(stringBuilder, minVisiblePage, maxVisiblePage, PageStruct.CurrPage);
                            // Since this branch is not the last group, maxVisiblePage + 1 is still
                            // within pageCount.
                            stringBuilder.Append(createMoreButton((maxVisiblePage + 1).ToString()));
                        }
                    }
                }
            }
            //下一页
            if (pageCount > 1 && DisplayNextButton)
            {
                // Next needs at least two pages; on the last page it is drawn unlinked with
                // NoDataNPButtonClass.
                string s = "";
                if (PageStruct.CurrPage == pageCount)
                {
                    // As with previous, the unlinked text goes in without HTML encoding.
                    s = (NextPageImg == null || NextPageImg == "" ? String.Format("<span{0}>{1}</span>", (NoDataNPButtonClass != null && NoDataNPButtonClass != "") ? string.Format(" class=\"{0}\"", NoDataNPButtonClass) : "", NextPageText) : String.Format("<img alt=\"下一页\" src=\"{0}\"{1} />", NextPageImg, (NoDataNPButtonClass != null && NoDataNPButtonClass != "") ? string.Format(" class=\"{0}\"", NoDataNPButtonClass) : ""));
                    stringBuilder.Append(s);
                }
                else
                {
                    s = (NextPageImg == null || NextPageImg == "" ? String.Format("{0}", HttpUtility.HtmlEncode(NextPageText)) : String.Format("<img alt=\"下一页\" src=\"{0}\" />", NextPageImg));
                    // CurrPage + 1 stays within range here, because the branch above handles
                    // CurrPage equal to pageCount.
                    stringBuilder.Append(createPageButton(s, NPButtonClass, PageStruct.CurrPage + 1));
                }
            }
            //显示最后一页
            if (pageCount > 2 && DisplayLastPageButton && DisplayPage >= 1)
            {
                // Last-page navigation follows the same conditions as first-page navigation: more
                // than two pages and DisplayPage of at least 1.
                string s = "";
                if (PageStruct.CurrPage == pageCount)
                {
                    // On the last page the control is drawn without a link and carries
                    // NavigationAbateClassName.
                    s = (LastImage == "" || LastImage == null ? string.Format("<span{0}>{1}</span>", NavigationAbateClassName == null || NavigationAbateClassName == "" ? "" : string.Format(" class=\"{0}\"", NavigationAbateClassName), HttpUtility.HtmlEncode(LastText)) : string.Format("<img alt=\"最后页\" src=\"{0}\"{1} />", LastImage, NavigationAbateClassName == null || NavigationAbateClassName == "" ? "" : string.Format(" class=\"{0}\"", NavigationAbateClassName)));
                    stringBuilder.Append(s);
                }
                else
                {
                    s = (LastImage == "" || LastImage == null ? string.Format("{0}", HttpUtility.HtmlEncode(LastText)) : string.Format("<img alt=\"最后页\" src=\"{0}\"/>", LastImage));
                    // Links to pageCount with FirstAndLastClassName, mirroring the first-page
                    // button.
                    stringBuilder.Append(createPageButton(s, FirstAndLastClassName == null ? "" : FirstAndLastClassName, pageCount.ToString()));
                }
            }
            //是否显示消息记录
            if (DisplayMessage)
            {
                // PageMessageFormat is wrapped in a span and formatted with {0} Counts, {1}
                // PageSize, {2} PageCount and {3} CurrPage, while {4} is filled in as the span's
                // class attribute. Any literal braces in a custom format must be doubled, or
                // string.Format throws.
                stringBuilder.AppendFormat("<span" + "{4}" + ">" + PageMessageFormat + "</span>", pagestructure.Counts, pagestructure.PageSize, pagestructure.PageCount, pagestructure.CurrPage
                    , string.IsNullOrEmpty(DisplayMessageClassName) ? "" : " class=\"" + DisplayMessageClassName + "\"");
            }
            //页码跳转区域
            if (DisplayGoPage)
            {
                // In design mode the box is formatted with "#" as both URL and placeholder and an
                // upper bound of 5, so it shows without a request or real page data.
                if (isDesignMode)
                {
                    // Arguments by position: {0} textbox class attribute, {1} URL template, {2}
                    // placeholder token, {3} button text, {4} button class attribute, {5}
                    // exclusive upper bound, {6} label text. The button markup is appended
                    // directly after the textbox only when DisplayGoPageButton is set.
                    stringBuilder.Append(
                        string.Format((DisplayGoPageButton ? goPageHtml + goButtonHtml : goPageHtml), string.IsNullOrEmpty(GoPageTextClass) ? "" : string.Format("class=\"{0}\"", GoPageTextClass), "#", "#", GoPageButtonText, string.IsNullOrEmpty(GoPageButtonClass) ? "" : string.Format("class=\"{0}\"", GoPageButtonClass), 5, GoPageText));
                }
                else
                {
                    // With a single page there is nowhere to jump, so the box is left out.
                    if (pageCount > 1)
                    {
                        // The URL still holds the literal "{ThisPagePlaceholder}" token, which the
                        // script replaces with the typed number. It is JavaScript-string-encoded
                        // because it sits inside a single-quoted script literal. The bound is
                        // pageCount + 1 because the script tests page < bound, so with 8 pages, 1
                        // to 8 are accepted.
                        stringBuilder.Append(
                        string.Format((DisplayGoPageButton ? goPageHtml + goButtonHtml : goPageHtml), string.IsNullOrEmpty(GoPageTextClass) ? "" : string.Format("class=\"{0}\"", GoPageTextClass), HttpUtility.JavaScriptStringEncode(linkUrl.ToString()), "{ThisPagePlaceholder}", GoPageButtonText, string.IsNullOrEmpty(GoPageButtonClass) ? "" : string.Format("class=\"{0}\"", GoPageButtonClass), pageCount + 1, GoPageText));
                    }
                }
            }
            // Closes with the same panelTag used to open, so a PanelTag change between open and
            // close cannot split the tags.
            stringBuilder.AppendFormat("</{0}>", panelTag);
            return stringBuilder.ToString();
        }
        /// <summary>
        /// Each ViewState key, when present, is pushed back through its property setter. The setter
        /// writes the same key again, so values set in markup or code on an earlier request apply
        /// here. A key is found only if ID is the same as when the value was stored.
        /// </summary>
        public override void RenderControl(HtmlTextWriter writer)
        {
            //设置属性
            if (ViewState["PageControlState_" + ID] != null)
            {
                // The stored value must be a PageStructure, because the PageStruct setter is the
                // only writer of this key.
                PageStruct = (PageStructure)ViewState["PageControlState_" + ID];
            }
            if (ViewState["PageControlState_" + ID + "_DisplayMessageClassName"] != null)
            {
                DisplayMessageClassName = ViewState["PageControlState_" + ID + "_DisplayMessageClassName"].ToString();
            }
            if (ViewState["PageControlState_" + ID + "_DisplayMessage"] != null)
            {
                // Boolean keys are unboxed with a direct cast, which depends on the setters having
                // stored bool values.
                DisplayMessage = (bool)ViewState["PageControlState_" + ID + "_DisplayMessage"];
            }
            if (ViewState["PageControlState_" + ID + "_CPageQueryName"] != null)
            {
                CPageQueryName = ViewState["PageControlState_" + ID + "_CPageQueryName"].ToString();
            }
            if (ViewState["PageControlState_" + ID + "_DisplayPage"] != null)
            {
                // Convert.ToInt32 accepts the boxed int written by the DisplayPage setter.
                DisplayPage = Convert.ToInt32(ViewState["PageControlState_" + ID + "_DisplayPage"]);
            }
            if (ViewState["PageControlState_" + ID + "_CurrentPageClassName"] != null)
            {
                CurrentPageClassName = ViewState["PageControlState_" + ID + "_CurrentPageClassName"].ToString();
            }
            if (ViewState["PageControlState_" + ID + "_PageNumberClassName"] != null)
            {
                PageNumberClassName = ViewState["PageControlState_" + ID + "_PageNumberClassName"].ToString();
            }
            if (ViewState["PageControlState_" + ID + "_FirstAndLastClassName"] != null)
            {
                FirstAndLastClassName = ViewState["PageControlState_" + ID + "_FirstAndLastClassName"].ToString();
            }
            if (ViewState["PageControlState_" + ID + "_MorePageClassName"] != null)
            {
                MorePageClassName = ViewState["PageControlState_" + ID + "_MorePageClassName"].ToString();
            }
            if (ViewState["PageControlState_" + ID + "_NavigationAbateClassName"] != null)
            {
                NavigationAbateClassName = ViewState["PageControlState_" + ID + "_NavigationAbateClassName"].ToString();
            }
            if (ViewState["PageControlState_" + ID + "_FirstImage"] != null)
            {
                FirstImage = ViewState["PageControlState_" + ID + "_FirstImage"].ToString();
            }
            if (ViewState["PageControlState_" + ID + "_LastImage"] != null)
            {
                LastImage = ViewState["PageControlState_" + ID + "_LastImage"].ToString();
            }
            if (ViewState["PageControlState_" + ID + "_FirstText"] != null)
            {
                FirstText = ViewState["PageControlState_" + ID + "_FirstText"].ToString();
            }
            if (ViewState["PageControlState_" + ID + "_LastText"] != null)
            {
                LastText = ViewState["PageControlState_" + ID + "_LastText"].ToString();
            }
            if (ViewState["PageControlState_" + ID + "_MoreText"] != null)
            {
                MoreText = ViewState["PageControlState_" + ID + "_MoreText"].ToString();
            }
            if (ViewState["PageControlState_" + ID + "_PanelTag"] != null)
            {
                // PanelTag is restored like the other strings, so a container tag changed for a
                // table or select context persists.
                PanelTag = ViewState["PageControlState_" + ID + "_PanelTag"].ToString();
            }
            if (ViewState["PageControlState_" + ID + "_MoreImage"] != null)
            {
                MoreImage = ViewState["PageControlState_" + ID + "_MoreImage"].ToString();
            }
            if (ViewState["PageControlState_" + ID + "_DisplayFirstPageButton"] != null)
            {
                DisplayFirstPageButton = (bool)(ViewState["PageControlState_" + ID + "_DisplayFirstPageButton"]);
            }
            if (ViewState["PageControlState_" + ID + "_DisplayLastPageButton"] != null)
            {
                DisplayLastPageButton = (bool)(ViewState["PageControlState_" + ID + "_DisplayLastPageButton"]);
            }
            if (ViewState["PageControlState_" + ID + "_PageMessageFormat"] != null)
            {
                PageMessageFormat = ViewState["PageControlState_" + ID + "_PageMessageFormat"].ToString();
            }
            if (ViewState["PageControlState_" + ID + "_NoData"] != null)
            {
                NoData = ViewState["PageControlState_" + ID + "_NoData"].ToString();
            }
            if (ViewState["PageControlState_" + ID + "_DisplayPreviousButton"] != null)
            {
                DisplayPreviousButton = (bool)ViewState["PageControlState_" + ID + "_DisplayPreviousButton"];
            }
            if (ViewState["PageControlState_" + ID + "_DisplayNextButton"] != null)
            {
                DisplayNextButton = (bool)ViewState["PageControlState_" + ID + "_DisplayNextButton"];
            }
            if (ViewState["PageControlState_" + ID + "_PreviousPageText"] != null)
            {
                PreviousPageText = ViewState["PageControlState_" + ID + "_PreviousPageText"].ToString();
            }
            if (ViewState["PageControlState_" + ID + "_NextPageText"] != null)
            {
                NextPageText = ViewState["PageControlState_" + ID + "_NextPageText"].ToString();
            }
            if (ViewState["PageControlState_" + ID + "_NextPageImg"] != null)
            {
                NextPageImg = ViewState["PageControlState_" + ID + "_NextPageImg"].ToString();
            }
            if (ViewState["PageControlState_" + ID + "_PreviousPageImg"] != null)
            {
                PreviousPageImg = ViewState["PageControlState_" + ID + "_PreviousPageImg"].ToString();
            }
            if (ViewState["PageControlState_" + ID + "_NPButtonClass"] != null)
            {
                NPButtonClass = ViewState["PageControlState_" + ID + "_NPButtonClass"].ToString();
            }
            if (ViewState["PageControlState_" + ID + "_NoDataNPButtonClass"] != null)
            {
                NoDataNPButtonClass = ViewState["PageControlState_" + ID + "_NoDataNPButtonClass"].ToString();
            }
            if (ViewState["PageControlState_" + ID + "_Target"] != null)
            {
                Target = ViewState["PageControlState_" + ID + "_Target"].ToString();
            }
            if (ViewState["PageControlState_" + ID + "_TargetUrlFormat"] != null)
            {
                TargetUrlFormat = ViewState["PageControlState_" + ID + "_TargetUrlFormat"].ToString();
            }
            if (ViewState["PageControlState_" + ID + "_DisplayGoPage"] != null)
            {
                DisplayGoPage = (bool)ViewState["PageControlState_" + ID + "_DisplayGoPage"];
            }
            if (ViewState["PageControlState_" + ID + "_DisplayGoPageButton"] != null)
            {
                DisplayGoPageButton = (bool)ViewState["PageControlState_" + ID + "_DisplayGoPageButton"];
            }
            if (ViewState["PageControlState_" + ID + "_GoPageButtonText"] != null)
            {
                GoPageButtonText = ViewState["PageControlState_" + ID + "_GoPageButtonText"].ToString();
            }
            if (ViewState["PageControlState_" + ID + "_GoPageText"] != null)
            {
                GoPageText = ViewState["PageControlState_" + ID + "_GoPageText"].ToString();
            }
            if (ViewState["PageControlState_" + ID + "_GoPageTextClass"] != null)
            {
                GoPageTextClass = ViewState["PageControlState_" + ID + "_GoPageTextClass"].ToString();
            }
            if (ViewState["PageControlState_" + ID + "_GoPageButtonClass"] != null)
            {
                GoPageButtonClass = ViewState["PageControlState_" + ID + "_GoPageButtonClass"].ToString();
            }
            if (ViewState["PageControlState_" + ID + "_PageTextFormat"] != null)
            {
                PageTextFormat = ViewState["PageControlState_" + ID + "_PageTextFormat"].ToString();
            }
            if (ViewState["PageControlState_" + ID + "_CurrentPageTextFormat"] != null)
            {
                CurrentPageTextFormat = ViewState["PageControlState_" + ID + "_CurrentPageTextFormat"].ToString();
            }
            // Passing false does not clear isDesignMode if design output was produced earlier by
            // the same instance.
            writer.Write(this.GetContentHTML(false));
        }
        public string GetDesignHtml()
        {
            // Produces the bar from an empty PageStructure with placeholder links, for design-time
            // display.
            return GetContentHTML(true);
        }

        //用于构架本控件的数据源
        [Description("用于构架此控件的数据源结构"), Bindable(true), Category("数据")]
        public PageStructure PageStruct
        {
            get
            {
                // Returns the field directly, so callers see PageCount and the clamped CurrPage
                // after a render.
                return pagestructure;
            }
            set
            {
                pagestructure = value;
                // ViewState keeps this same object, so changes GetContentHTML makes to it later in
                // the request are also what ViewState holds.
                ViewState["PageControlState_" + ID] = value;
            }
        }
        /// <summary>
        /// 链接的框架名
        /// </summary>
        [Description("链接的框架名"), Bindable(true), Category("显示")]
        public string Target
        {
            get
            {
                // When non-empty, it is written as a target attribute on every generated link.
                return target;
            }
            set
            {
                target = value;
                ViewState["PageControlState_" + ID + "_Target"] = value;
            }
        }
        /// <summary>
        /// 格式化链接目标URL的字符串,如当前页面为:"ProductList.aspx?category=2&page=34",此属性设置为："ProductList_{category}_{page}.htm",那么本页上一页按钮将链接ProductList_2_33.htm,主要用于为生成静态页提供方便,但有个特殊参数{ThisPage},该参数表示页标识参数的值
        /// </summary>
        [Description("格式化链接目标URL的字符串,如当前页面为:\"ProductList.aspx?category=2&page=34\",此属性设置为:\"ProductList_{category}_{page}.htm\",那么本页上一页按钮将链接ProductList_2_33.htm,主要用于为生成静态页提供方便,但有个特殊参数{ThisPage},该参数表示页标识参数的值"), Bindable(true), Category("显示")]
        public string TargetUrlFormat
        {
            get
            {
                // Tokens are word characters inside braces. A token named ThisPage, in any letter
                // case, becomes the target page number. Any other name is replaced by the
                // URL-encoded value of the same-named query-string parameter of the current
                // request, or by nothing when that parameter is absent.
                return targetUrlFormat;
            }
            set
            {
                targetUrlFormat = value;
                ViewState["PageControlState_" + ID + "_TargetUrlFormat"] = value;
            }
        }
        /// <summary>
        /// 页码显示文本的格式，如["{0}"]
        /// </summary>
        [Description("页码文本的格式化字符串如[{0}]"), Bindable(true), Category("显示")]
        public string PageTextFormat
        {
            get
            {
                // Applied only to non-current page numbers in render, e.g. "[{0}]" turns page 4
                // into "[4]".
                return pagetextformat;
            }
            set
            {
                pagetextformat = value;
                ViewState["PageControlState_" + ID + "_PageTextFormat"] = value;
            }
        }
        /// <summary>
        /// 当前页码显示文本的格式，如"<b>{0}</b>"
        /// </summary>
        [Description("当前页码文本的格式化字符串如<b>{0}</b>"), Bindable(true), Category("显示")]
        public string CurrentPageTextFormat
        {
            get
            {
                return currentpagetextformat;
            }
            set
            {
                // Applied only to the current page, e.g. "<b>{0}</b>" with page 3 gives
                // "<span><b>3</b></span>".
                currentpagetextformat = value;
                ViewState["PageControlState_" + ID + "_CurrentPageTextFormat"] = value;
            }
        }
        /// <summary>
        /// 上一页下一页按钮styleclass
        /// </summary>
        [Description("上一页下一页按钮的class类名"), Bindable(true), Category("显示")]
        public string NPButtonClass
        {
            get
            {
                // Used for the linked previous and next buttons; when empty, no class attribute is
                // written.
                return npButtonClass;
            }
            set
            {
                npButtonClass = value;
                ViewState["PageControlState_" + ID + "_NPButtonClass"] = value;
            }
        }

        /// <summary>
        /// 当上一页下一页Disabled的时候的StyleClass
        /// </summary>
        [Description("上一页下一页按钮失效时的class类名"), Bindable(true), Category("显示")]
        public string NoDataNPButtonClass
        {
            get
            {
                // Used only for the unlinked previous or next control on the first or last page.
                return nodataNPButtonClass;
            }
            set
            {
                nodataNPButtonClass = value;
                ViewState["PageControlState_" + ID + "_NoDataNPButtonClass"] = value;
            }
        }
        //上一页导航显示的文本
        [Description("上一页按钮的显示文本"), Bindable(true), Category("显示")]
        public string PreviousPageText
        {
            get
            {
                // Null or empty reads as "previous", so clearing the text restores that default
                // while ViewState keeps the empty value.
                return string.IsNullOrEmpty(previousPageText) ? "previous" : previousPageText;
            }
            set
            {
                previousPageText = value;
                ViewState["PageControlState_" + ID + "_PreviousPageText"] = value;
            }
        }
        //下一页导航显示的文本
        [Description("下一页按钮的显示文本"), Bindable(true), Category("显示")]
        public string NextPageText
        {
            get
            {
                // Null or empty reads as "next".
                return string.IsNullOrEmpty(nextPageText) ? "next" : nextPageText;
            }
            set
            {
                nextPageText = value;
                ViewState["PageControlState_" + ID + "_NextPageText"] = value;
            }
        }
        //下一页导航显示的图片
        [Description("下一页按钮的图像"), Bindable(true), Category("显示")]
        public string NextPageImg
        {
            get
            {
                // A non-empty image replaces the next text with an img tag whose src is the value
                // as given.
                return nextPageImg;
            }
            set
            {
                nextPageImg = value;
                ViewState["PageControlState_" + ID + "_NextPageImg"] = value;
            }
        }
        //上一页导航显示的图片
        [Description("上一页按钮的图像"), Bindable(true), Category("显示")]
        public string PreviousPageImg
        {
            get
            {
                // A non-empty image replaces the previous text with an img tag.
                return previousPageImg;
            }
            set
            {
                previousPageImg = value;
                ViewState["PageControlState_" + ID + "_PreviousPageImg"] = value;
            }
        }
        //结构信息的显示CSS样式表
        [Description("结构信息的样式表类名"), Bindable(true), Category("显示")]
        public string DisplayMessageClassName
        {
            get
            {
                // When empty, the message span is written without a class attribute.
                return displaymessageClassName;
            }
            set
            {
                displaymessageClassName = value;
                ViewState["PageControlState_" + ID + "_DisplayMessageClassName"] = value;
            }
        }
        //指定容器类型
        [Description("控制分页控件容器的标签"), Bindable(true), Category("显示")]
        public string PanelTag
        {
            get
            {
                // Default "div"; inside a table or select, a different tag is needed so the output
                // stays valid there.
                return panelTag;
            }
            set
            {
                panelTag = value;
                ViewState["PageControlState_" + ID + "_PanelTag"] = value;
            }
        }
        /// <summary>
        /// 没有任何数据的时候显示的文字
        /// </summary>
        [Description("当没有任何数据的时候显示的文本"), Bindable(true), Category("显示")]
        public string NoData
        {
            get
            {
                // Becomes the entire output when there are no pages, without container or
                // encoding.
                return noData;
            }
            set
            {
                noData = value;
                ViewState["PageControlState_" + ID + "_NoData"] = value;
            }
        }
        /// <summary>
        /// 页面跳转控件的文本框的CSSCLASS
        /// </summary>
        [Description("页面跳转文本框的样式表类名"), Bindable(true), Category("显示")]
        public string GoPageTextClass
        {
            get
            {
                // Written into the textbox as a class attribute only when non-empty.
                return goPageTextClass;
            }
            set
            {
                goPageTextClass = value;
                ViewState["PageControlState_" + ID + "_GoPageTextClass"] = value;
            }
        }
        /// <summary>
        /// 页面跳转按钮的文本框的CSSCLASS
        /// </summary>
        [Description("页面跳转按钮的样式表类名"), Bindable(true), Category("显示")]
        public string GoPageButtonClass
        {
            get
            {
                // Written onto the go button as a class attribute only when non-empty.
                return goPageButtonClass;
            }
            set
            {
                goPageButtonClass = value;
                ViewState["PageControlState_" + ID + "_GoPageButtonClass"] = value;
            }
        }
        /// <summary>
        /// 跳转按钮显示的文本
        /// </summary>
        [Description("页面跳转按钮显示的文本"), Bindable(true), Category("显示")]
        public string GoPageButtonText
        {
            // Null or empty reads as "go".
            get { return string.IsNullOrEmpty(goPageButtonText) ? "go" : goPageButtonText; }
            set { goPageButtonText = value; ViewState["PageControlState_" + ID + "_GoPageButtonText"] = value; }
        }

        /// <summary>
        /// 跳转区域显示的文本
        /// </summary>
        [Description("页面跳转区域前显示的文本"), Bindable(true), Category("显示")]
        public string GoPageText
        {
            // Placed in the span before the textbox, unencoded.
            get { return goPageText; }
            set { goPageText = value; ViewState["PageControlState_" + ID + "_GoPageText"] = value; }
        }
        /// <summary>
        /// 是否显示分页记录信息
        /// </summary>
        [Description("是否显示控件结构信息,如:\n共有记录：{0}条，每页显示：{1}条，分{2}页显示，当前页：{3}"), Bindable(true), Category("外观")]
        public bool DisplayMessage
        {
            // When true, GetContentHTML appends the formatted PageMessageFormat span after the
            // navigation buttons.
            get { return displaymessage; }
            set
            {
                displaymessage = value;
                ViewState["PageControlState_" + ID + "_DisplayMessage"] = value;
            }
        }
        /// <summary>
        /// 是否显示跳转区域
        /// </summary>
        [Description("是否显示页码跳转区域"), Bindable(true), Category("外观")]
        public bool DisplayGoPage
        {
            // When true, the go-to-page box is emitted if there is more than one page, or always
            // in design mode.
            get { return displayGoPage; }
            set
            {
                displayGoPage = value;
                ViewState["PageControlState_" + ID + "_DisplayGoPage"] = value;
            }
        }
        /// <summary>
        /// 是否显示跳转区域按钮
        /// </summary>
        [Description("是否显示页码跳转区域按钮"), Bindable(true), Category("外观")]
        public bool DisplayGoPageButton
        {
            // Only takes effect together with DisplayGoPage; without it the textbox works alone
            // through the Enter key.
            get { return displayGoPageButton; }
            set
            {
                displayGoPageButton = value;
                ViewState["PageControlState_" + ID + "_DisplayGoPageButton"] = value;
            }
        }
        /// <summary>
        /// 页码的请求查询字符串的名字(页标识)
        /// </summary>
        [Description("用于标识页索引URL查询字符串的参数名,如CPageQueryName=\"page\",那么会在URL添加如下查询参数page=页码,用于标识页码。"), Bindable(true), Category("数据")]
        public string CPageQueryName
        {
            // Null or empty reads as "page". getLinkUrl matches it against query keys ignoring
            // case.
            get { return string.IsNullOrEmpty(cpagequeryname) ? "page" : cpagequeryname; }
            set { cpagequeryname = value; ViewState["PageControlState_" + ID + "_CPageQueryName"] = value; }
        }
        /// <summary>
        /// 每次要显示的页数
        /// </summary>
        [Description("每次要显示的页码数"), Bindable(true), Category("数据")]
        public int DisplayPage
        {
            // Zero reads as 5. A value below 1 makes GetContentHTML list every page and drop the
            // first and last buttons.
            get { return displayPage == 0 ? 5 : displayPage; }
            set
            {
                displayPage = value;
                ViewState["PageControlState_" + ID + "_DisplayPage"] = value;
            }
        }
        /// <summary>
        /// 当前页的样式名字
        /// </summary>
        [Description("当前页码的CSS类名"), Bindable(true), Category("外观")]
        public string CurrentPageClassName
        {
            // When empty, the current page span is written without a class.
            get { return currentPageClassName; }
            set
            {
                currentPageClassName = value;
                ViewState["PageControlState_" + ID + "_CurrentPageClassName"] = value;
            }
        }
        /// <summary>
        /// 页码按钮的样式名字
        /// </summary>
        [Description("页码的CSS类名"), Bindable(true), Category("外观")]
        public string PageNumberClassName
        {
            // The two-argument createPageButton writes a class attribute whenever this is not
            // null, even when it is empty.
            get { return pageNumberClassName; }
            set
            {
                pageNumberClassName = value;
                ViewState["PageControlState_" + ID + "_PageNumberClassName"] = value;
            }
        }
        /// <summary>
        /// 第一个和最后一个按钮的样式名字
        /// </summary>
        [Description("第一页和最后页按钮的CSS类名"), Bindable(true), Category("外观")]
        public string FirstAndLastClassName
        {
            // Falls back to an empty class when null, which createPageButton then leaves out.
            get { return firstAndLastClassName; }
            set
            {
                firstAndLastClassName = value;
                ViewState["PageControlState_" + ID + "_FirstAndLastClassName"] = value;
            }
        }
        /// <summary>
        /// 更多按钮的样式名字
        /// </summary>
        [Description("更多页按钮的CSS类名"), Bindable(true), Category("外观")]
        public string MorePageClassName
        {
            // Passed to createPageButton for every "more" link.
            get { return morePageClassName; }
            set
            {
                morePageClassName = value;
                ViewState["PageControlState_" + ID + "_MorePageClassName"] = value;
            }
        }
        //页首和页尾按钮无效时的样式类名
        [Description("当第一,最后页导航按钮失效是的样式表类名"), Bindable(true), Category("外观")]
        public string NavigationAbateClassName
        {
            // Shared by the unlinked first and last controls, whether drawn as text or image.
            get { return navigationabateClassName; }
            set
            {
                navigationabateClassName = value;
                ViewState["PageControlState_" + ID + "_NavigationAbateClassName"] = value;
            }
        }

        //第一页的导航图片
        [Description("第一页按钮的图像"), Category("显示")]
        public string FirstImage
        {
            // When set, replaces FirstText with an img tag in both linked and unlinked forms.
            get { return firstImage; }
            set
            {
                firstImage = value;
                ViewState["PageControlState_" + ID + "_FirstImage"] = value;
            }
        }

        //最后一页的导航图片
        [Description("最后一页按钮的图像"), Category("显示")]
        public string LastImage
        {
            // When set, replaces LastText with an img tag in both forms.
            get { return lastImage; }
            set
            {
                lastImage = value;
                ViewState["PageControlState_" + ID + "_LastImage"] = value;
            }
        }

        //第一页的导航文字
        [Description("第一页按钮的显示文本"), Category("显示"), DefaultValue("first")]
        public string FirstText
        {
            // Null or empty reads as "first", which matches the DefaultValue attribute.
            get { return firstText == null || firstText == "" ? "first" : firstText; }
            set
            {
                firstText = value;
                ViewState["PageControlState_" + ID + "_FirstText"] = value;
            }
        }
        //最后一页的导航文字
        [Description("最后一页按钮的显示文本"), Bindable(true), Category("显示"), DefaultValue("last")]
        public string LastText
        {
            // Null or empty reads as "last".
            get { return lastText == null || lastText == "" ? "last" : lastText; }
            set
            {
                lastText = value;
                ViewState["PageControlState_" + ID + "_LastText"] = value;
            }
        }
        //用于标记更多页导航按钮的文本
        [Description("更多页码按钮的显示文本"), Category("显示"), DefaultValue("...")]
        public string MoreText
        {
            // Null or empty reads as "...", HTML-encoded when used.
            get { return moreText == null || moreText == "" ? "..." : moreText; }
            set
            {
                moreText = value;
                ViewState["PageControlState_" + ID + "_MoreText"] = value;
            }
        }
        //更多按钮的显示图片
        [Description("更多页码按钮的图像"), Category("显示")]
        public string MoreImage
        {
            // When set, each "more" link shows this image instead of MoreText.
            get { return moreImage; }
            set
            {
                moreImage = value;
                ViewState["PageControlState_" + ID + "_MoreImage"] = value;
            }
        }

        [Description("页码控件信息的格式化文本\n{0}:共有多少条记录;{1}:每页显示的条数;{2}:计算后分几页显示;{3}:当前页是第几页"), Category("外观"), DefaultValue("<span>共有记录：<b>{0}</b>条，每页显示：<b>{1}</b>条，分<b>{2}</b>页显示，当前页：<b>{3}</b></span>")]
        public string PageMessageFormat
        {
            // When empty, the fallback shows only the record count {0}; the DefaultValue attribute
            // gives the longer format to the designer but does not change this getter.
            get { return string.IsNullOrEmpty(pageMessageFormat) ? "<span>总记录：<b>{0}</b>条</span>" : pageMessageFormat; }
            set
            {
                pageMessageFormat = value;
                ViewState["PageControlState_" + ID + "_PageMessageFormat"] = value;
            }
        }

        /// <summary>
        /// 是否显示第一页的导航按钮
        /// </summary>
        [Description("是否显示第一页的导航按钮"), Bindable(true), Category("显示"), DefaultValue(true)]
        public bool DisplayFirstPageButton
        {
            // Read together with pageCount > 2 and DisplayPage >= 1; all three must hold for the
            // button to appear.
            get { return displayfirstpagebutton; }
            set
            {
                displayfirstpagebutton = value;
                ViewState["PageControlState_" + ID + "_DisplayFirstPageButton"] = value;
            }
        }
        /// <summary>
        /// 是否显示最后一页的导航
        /// </summary>
        [Description("是否显示最后一页的导航按钮"), Bindable(true), Category("显示"), DefaultValue(true)]
        public bool DisplayLastPageButton
        {
            get { return displaylastpagebutton; }
            // Read with the same conditions as DisplayFirstPageButton.
            set { displaylastpagebutton = value; ViewState["PageControlState_" + ID + "_DisplayLastPageButton"] = value; }
        }

        /// <summary>
        /// 是否显示上一页导航按钮
        /// </summary>
        [Description("是否显示上一页按钮"), Bindable(true), Category("显示")]
        public bool DisplayPreviousButton
        {
            get { return displaypreviousbutton; }
            // When false, nothing is written for previous, not even the unlinked form on page 1.
            set { displaypreviousbutton = value; ViewState["PageControlState_" + ID + "_DisplayPreviousButton"] = value; }
        }
        /// <summary>
        /// 是否显示下一页导航按钮
        /// </summary>
        [Description("是否显示下一页按钮"), Bindable(true), Category("显示")]
        public bool DisplayNextButton
        {
            get { return displaynextbutton; }
            // When false, nothing is written for next, not even the unlinked form on the last
            // page.
            set { displaynextbutton = value; ViewState["PageControlState_" + ID + "_DisplayNextButton"] = value; }
        }
        /// <summary>
        /// 创建一个更多页按钮
        /// </summary>
        /// <param name="queryvalue">查询参数值</param>
        private string createMoreButton(string queryvalue)
        {
            // The query value is the page the link jumps to, such as DisplayPage + 1 after the
            // first group.
            return createPageButton(MoreImage == null || MoreImage == "" ? HttpUtility.HtmlEncode(MoreText) : string.Format("<img alt=\"更多\" src=\"{0}\" />", MoreImage), MorePageClassName, queryvalue);
        }

        /// <summary>
        /// 渲染指定范围的页面
        /// </summary>
        /// <param name="writer">输出HTML的对象</param>
        /// <param name="start">开始页</param>
        /// <param name="end">结束页</param>
        /// <param name="current">当前页</param>
        private void render(StringBuilder writer, int start, int end, int current)
        {
            // The range is inclusive at both ends, so render(sb, 6, 10, 7) writes five entries.
            for (int i = start; i <= end; i++)
            {
                if (i == current)
                {
                    // The class argument is always built, but the no-class format string only uses
                    // {0}, so it is ignored there. Only that branch appends a newline.
                    writer.Append(string.Format(string.IsNullOrEmpty(CurrentPageClassName) ? "<span>{0}</span>\n" : "<span{1}>{0}</span>", string.Format(CurrentPageTextFormat, i), " class=\"" + CurrentPageClassName + "\""));
                }
                else
                    writer.Append(createPageButton(string.Format(PageTextFormat, i), i.ToString()));
            }
        }
        /// <summary>
        /// 创建一个分页按钮
        /// </summary>
        /// <param name="linktext">页按钮上显示的文本</param>
        /// <param name="qv">查询参数值</param>
        /// <returns>页按钮的HTML</returns>
        private string createPageButton(string linktext, object qv)
        {
            // Markup layout: href, then class, then target, with the text wrapped in an inner
            // span. linktext is inserted as given, so callers encode text themselves.
            return string.Format("<a href=\"{0}\" {1}{3}><span>{2}</span></a>\n", getLinkUrl(qv), PageNumberClassName != null ? "class=\"" + PageNumberClassName + "\"" : "", linktext, string.IsNullOrEmpty(Target) ? "" : string.Format("target=\"{0}\"", Target));
        }
        /// <summary>
        /// 获取分页链接的URL
        /// </summary>
        /// <param name="qv">查询串的值</param>
        private string getLinkUrl(object qv)
        {
            // Page number text that replaces the placeholder token at the end of either branch.
            string pv = qv.ToString();
            string linkfirst = "";
            // A new builder is made each call and kept in the field, so the go-to-page box can
            // reuse the last template.
            linkUrl = new StringBuilder();
            if (!isDesignMode)
            {
                // AbsolutePath is the path without the query string, which is rebuilt below.
                linkfirst = HttpContext.Current.Request.Url.AbsolutePath;
                if (string.IsNullOrEmpty(TargetUrlFormat))
                {
                    // If the request has no page parameter yet, it is added first. For example,
                    // /list.aspx?cat=2 becomes /list.aspx?page=7&cat=2 for page 7.
                    if (HttpContext.Current.Request.QueryString[CPageQueryName] == null)
                    {
                        linkUrl.Append("?" + CPageQueryName + "={ThisPagePlaceholder}");
                    }
                    foreach (string k in HttpContext.Current.Request.QueryString.AllKeys)
                    {
                        // Null or empty keys are skipped, so such parts of the query are dropped
                        // from the rebuilt URL.
                        if (!string.IsNullOrEmpty(k))
                        {

                            // An existing page parameter keeps its position but is written with
                            // CPageQueryName's casing and the placeholder. Every other key and
                            // value is copied URL-encoded, with "?" before the first part and "&"
                            // before the rest.
                            if (k.ToLower() == CPageQueryName.ToLower())
                            {
                                linkUrl.Append(linkUrl.Length > 0 ? "&" + CPageQueryName + "={ThisPagePlaceholder}" : "?" + CPageQueryName + "={ThisPagePlaceholder}");
                            }
                            else
                                linkUrl.Append(linkUrl.Length > 0 ? "&" + encodeQueryPart(k) + "=" + encodeQueryPart(HttpContext.Current.Request.QueryString[k].ToString()) : "?" + encodeQueryPart(k) + "=" + encodeQueryPart(HttpContext.Current.Request.QueryString[k].ToString()));
                        }
                    }
                    // The path goes in front only after the query part is complete, so the Length
                    // checks above test the query alone.
                    linkUrl.Insert(0, linkfirst);
                    // This branch returns here, so the URL is not passed through ResolveUrl.
                    // linkUrl keeps the path and query with the placeholder for the go-to-page
                    // box.
                    return linkUrl.ToString().Replace("{ThisPagePlaceholder}", pv);
                }
                else
                {
                    // The first pattern captures token names without braces; the second matches
                    // whole tokens so Split yields the literal text between them.
                    string UrlPattern = @"(?<=\{)\w+(?=\})";
                    string UrlPattern2 = @"\{\w+\}";
                    MatchCollection mc = Regex.Matches(TargetUrlFormat, UrlPattern);
                    // For "ProductList_{category}_{ThisPage}.htm" the names are "category" and
                    // "ThisPage" and the pieces are "ProductList_", "_" and ".htm".
                    ArrayList list = new ArrayList(Regex.Split(TargetUrlFormat, UrlPattern2));
                    if (mc.Count > 0)
                    {
                        // Index 1 means the template begins with a token, right after the opening
                        // brace at index 0. Split then yields an empty first piece, which is
                        // removed so list[i] is the text after token i. For example,
                        // "{ThisPage}.htm" becomes "7.htm".
                        if (mc[0].Index == 1)
                        {
                            for (int i = 0; i < mc.Count; i++)
                            {
                                if (string.IsNullOrEmpty(list[0].ToString()))
                                {
                                    list.RemoveAt(0);
                                }
                                string key = mc[i].Value;
                                if (key.ToLower() == "thispage")
                                {
                                    linkUrl.Append("{ThisPagePlaceholder}");
                                    linkUrl.Append(list[i].ToString());
                                }
                                else
                                {
                                    // Absent parameters contribute nothing, but the literal text
                                    // after the token is still appended.
                                    if (HttpContext.Current.Request.QueryString[key] != null)
                                    {
                                        linkUrl.Append(encodeQueryPart(HttpContext.Current.Request.QueryString[key].ToString()));
                                    }
                                    linkUrl.Append(list[i].ToString());
                                }
                            }
                        }
                        else
                        {
                            // The template starts with literal text, which is written first;
                            // lastlistindex then points at the piece after each token. For
                            // "ProductList_{category}_{ThisPage}.htm" with ?category=2 and page
                            // 33, this gives "ProductList_" + "2" + "_" + "33" + ".htm".
                            int lastlistindex = 0;
                            linkUrl.Append(list[lastlistindex].ToString());
                            for (int i = 0; i < mc.Count; i++)
                            {
                                lastlistindex ++;
                                if (string.IsNullOrEmpty(list[0].ToString()))
                                {
                                    list.RemoveAt(0);
                                }
                                string key = mc[i].Value;
                                if (key.ToLower() == "thispage")
                                {
                                    linkUrl.Append("{ThisPagePlaceholder}");
                                    linkUrl.Append(list[lastlistindex].ToString());
                                }
                                else
                                {
                                    // The lookup uses the token name as written in the template; a
                                    // missing parameter leaves only the following literal.
                                    if (HttpContext.Current.Request.QueryString[key] != null)
                                    {
                                        linkUrl.Append(encodeQueryPart(HttpContext.Current.Request.QueryString[key].ToString()));
                                    }
                                    linkUrl.Append(list[lastlistindex].ToString());
                                }
                            }
                        }
                    }

                }


            }

            // ResolveUrl is applied to the template with the placeholder kept, which is what the
            // go-to-page box reads from linkUrl. It is applied again after the page number is
            // substituted, which gives the href.
            linkUrl = new StringBuilder(ResolveUrl(linkUrl.ToString()));
            return ResolveUrl(linkUrl.ToString().Replace("{ThisPagePlaceholder}", pv));
        }

        /// <summary>
        /// 对查询串的名字或值进行URL编码
        /// </summary>
        /// <param name="s">要编码的文本</param>
        private static string encodeQueryPart(string s)
        {
            // HttpUtility.UrlEncode turns spaces into "+" and escapes reserved characters. Any
            // apostrophe still present is then written as %27, so no query part carries a single
            // quote into the emitted URLs.
            return HttpUtility.UrlEncode(s).Replace("'", "%27");
        }

        /// <summary>
        ///  创建一个分页按钮
        /// </summary>
        /// <param name="linktext">页按钮上显示的文本</param>
        /// <param name="classname">页按钮的样式</param>
        /// <param name="qv">查询参数值</param>
        private string createPageButton(string linktext, string classname, object qv)
        {
            // Unlike the two-argument overload, a null or empty class leaves the class attribute
            // out entirely.
            return string.Format("<a href=\"{0}\" {1}{3}><span>{2}</span></a>\n", getLinkUrl(qv), !string.IsNullOrEmpty(classname) ? "class=\"" + classname + "\"" : "", linktext, string.IsNullOrEmpty(Target) ? "" : string.Format("target=\"{0}\"", Target));
        }
        /// <summary>
        /// Doubled braces are literal script braces after string.Format. Keydown cancels the Enter
        /// key's default action so a surrounding form is not submitted. Keyup on Enter parses the
        /// number and, if it is above 0 and below {5}, navigates to {1} with the first {2} replaced
        /// by that number.
        /// </summary>
        private static string goPageHtml = "<span>{6}</span><input type=\"text\" {0} onkeydown=\" var e=e||event;if(e.keyCode==13){{if(e.preventDefault){{e.preventDefault();}}else{{e.returnValue = false;}}}}\" onkeyup=\"var e=e||event;if(e.keyCode==13){{ var page=parseInt(this.value);if(page>0&&page<{5}){{window.location.href=('{1}').replace('{2}',page);return false;}}}}\"/>";
        /// <summary>
        /// The click handler reads this.previousSibling, so the button must come right after the
        /// textbox with no node between them, which the goPageHtml + goButtonHtml concatenation
        /// provides.
        /// </summary>
        private static string goButtonHtml = "<input type=\"button\" value=\"{3}\" {4} onclick=\"var page=parseInt(this.previousSibling.value);if(page>0&&page<{5}){{window.location.href=('{1}').replace('{2}',page)}}\"/>";
    }
}
