/*
 * Supplies design-time HTML for a Pagination control by asking it for its preview markup, and
 * keeps the designer from resizing it.
 */
using System;
using System.Web.UI.Design;
using System.Web.UI;
using System.ComponentModel;

namespace ZenlaLia.Public.Control
{
    internal class PageDesign : ControlDesigner
    {
        public override bool AllowResize
        {
            get
            {
                return false;
            }
        }

        public override string GetDesignTimeHtml()
        {
            try
            {
                // A failed cast or an exception from GetDesignHtml is caught below and shown as
                // the designer's error markup.
                return ((Pagination)Component).GetDesignHtml();
            }
            catch (Exception ex)
            {
                return GetErrorDesignTimeHtml(ex);
            }
        }
    }
}
