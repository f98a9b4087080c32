/*
 * Passes exceptions to the Enterprise Library "Global Policy" handling policy and rethrows them
 * when the policy asks for it.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Microsoft.SharePoint;

namespace BRILARIA.Core
{
    public sealed class ExceptionHandler
    {
        private ExceptionHandler() { }

        public static void HandleException(Exception ex)
        {
            if (ExceptionPolicy.HandleException(ex, "Global Policy"))
                throw ex;
        }
    }
}
