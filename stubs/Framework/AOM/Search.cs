// Stand-in for the host's entity search registration (search items and their form metadata): plain stand-in. Holds what a module registers for the search dialogs.
using System.Drawing;
using BrariVan.Core.Security;

namespace BrariVan.Application.Framework.AOM
{
    public class EntitySearchItem
    {
        public ApplicationModule Module { get; set; }

        public string Key { get; set; }

        public string DisplayName { get; set; }

        public bool IsVisible { get; set; }

        public Image Image { get; set; }

        public string CreateCommandName { get; set; }

        public string DataRowConversionCommandName { get; set; }

        public string EditCommandName { get; set; }

        public string SearchCommandName { get; set; }

        public string ShowItemPreviewCommandName { get; set; }

        public string GridTableName { get; set; }

        public string GridViewKey { get; set; }

        public EntitySearchMetadata EntitySearchMetadata { get; set; }

        public SecurableOperation AddOnTheFlySecurableOperation { get; set; }

        public bool AllowPreviewing { get; set; }

        public bool MultiSelectOnEntitySearchDialog { get; set; }

        public bool ShowNewButtonOnEntitySearchDialog { get; set; }

        public bool ShowSystemViewDropDownOnEntitySearchDialog { get; set; }

        public bool ShowAllResultsOnStartupOnEntitySearchDialog { get; set; }
    }

    // Metadata ids of the search form's controls (-1: none).
    public class EntitySearchMetadata
    {
        public int FormId { get; set; }

        public int DescriptionLabelId { get; set; }

        public int SearchTextBoxId { get; set; }

        public int SearchButtonId { get; set; }

        public int NewButtinId { get; set; }

        public int GridViewComboBoxId { get; set; }

        public int GridLabelId { get; set; }

        public int HelpButtonId { get; set; }

        public int AcceptButtonIdForEntitySearch { get; set; }

        public int AcceptButtonIdForModuleSearch { get; set; }

        public int CancelButtonId { get; set; }

        public int SearchInComboBoxId { get; set; }
    }
}
