using Microsoft.SharePoint;

namespace QUALARO.Obdetec.GroupEmail
{
    /// <summary>
    /// Finds the recipients, the template and the sender's rights, and sends the mail, for the web
    /// part.
    /// </summary>
    public interface IGroupEmailWebPartManager
    {
        string GetEmailAddresses(SPWeb web);

        string GetEmailAddresses(string listGuid, string viewGuid, string fieldName);

        string SendMail(string emailFrom, string emailTo, string emailCc, string emailSubject, string emailMessage, string smtpServerName, ref bool hasRecipient);

        string GetEmailTemplateText(string webPartName, string guid, string url);

        string GetCurrentUserEmail();

        bool IsCurrentUserInSiteGroup(string groupID);
    }
}
