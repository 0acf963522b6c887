// Stand-in for Anthem.NET, an AJAX library that no registry here serves. It has no callbacks, so
// every event is a full postback, and a registered script runs when the page comes back.
using System;
using System.Web;
using System.Web.UI;

namespace Anthem
{
    public static class Manager
    {
        public static void RegisterClientScriptBlock(Type type, string key, string script, bool addScriptTags)
        {
            ((Page)HttpContext.Current.Handler).ClientScript.RegisterStartupScript(type, key, script, true);
        }
    }
}
