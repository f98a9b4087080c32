using System.Web.UI.WebControls;

namespace QUALARO.Obdetec.GroupEmail
{
    /// <summary>
    /// Fills the tool part's pickers from the current web.
    /// </summary>
    public interface IGroupEmailToolPartManager
    {
        void GetSiteGroups(CheckBoxList chklstControl);

        void GetContactLists(DropDownList ddlControl);

        void GetListViews(DropDownList ddlControl, string listGuid);

        void GetViewFields(DropDownList ddlControl, string listGuid, string viewGuid);
    }
}
