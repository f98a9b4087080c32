using CYLEBEX.Framework.Extensions;
using CYLEBEX.SharePoint.Common;
using CYLEBEX.SharePoint.Resources;
using CYLEBEX.SharePoint.SolutionModel;

namespace CYLEBEX.SharePoint.Mappers
{
    public class SiteDefinitionsMapper
    {
        #region Properties
        /// <summary>
        /// All WSP Builder-related objects are passed around in this context instance passed inside the mapper constructor
        /// </summary>
        public SolutionModel.Context CYLEBEXContext { get; set; }

        #endregion

        public SiteDefinitionsMapper(Context context)
        {
            this.CYLEBEXContext = context;
        }

        /// <summary>
        /// Maps all site definitions found on the solution model object.
        /// </summary>
        public void Map()
        {
            // One item mapper is shared by every site definition.
            VSItemMapper itemMapper = new VSItemMapper(CYLEBEXContext);

            foreach (SolutionModel.SiteDefinitionManifestFileReference siteDef in CYLEBEXContext.Solution.SiteDefinitionManifests.AsSafeEnumable())
            {
                // A failing site definition is logged and skipped, so the rest still get mapped.
                try
                {
                    itemMapper.CreateItem(siteDef.VSItem);
                }
                catch (System.Exception ex)
                {
                    // Logs the manifest location with the full exception text, stack trace
                    // included.
                    Logger.LogError(string.Format(Resources.StringResources.Strings_Errors_MapSiteDefinition, siteDef.Location, ex.ToString()));
                }
            }
        }
    }
}
