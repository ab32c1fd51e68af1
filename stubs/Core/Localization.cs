// Stand-in for the metadata localizer: plain stand-in. No table of texts: a bare id gives "#id", a default text is returned as it is.
using System.Linq;

namespace BrariVan.Core.Localization
{
    public enum LocalizerDataType
    {
        Label,
        ToolTip
    }

    public interface ILocalizer
    {
        string GetLabelLocalized(int id);

        string GetLabelLocalized(int id, string defaultText);

        string GetLocalizedString(int id);

        string GetLocalizedString(int id, LocalizerDataType type);

        string this[int id] { get; }
    }

    public class Localizer : ILocalizer
    {
        public string this[int id]
        {
            get { return GetLabelLocalized(id); }
        }

        public string GetLabelLocalized(int id)
        {
            return "#" + id;
        }

        public string GetLabelLocalized(int id, string defaultText)
        {
            return defaultText ?? GetLabelLocalized(id);
        }

        public string GetLocalizedString(int id)
        {
            return GetLabelLocalized(id);
        }

        public string GetLocalizedString(int id, LocalizerDataType type)
        {
            return GetLabelLocalized(id);
        }

        // Text of a dialog shown by ids: "#id" followed by its format arguments.
        public static string FormatMessage(int messageId, object[] args)
        {
            string text = "#" + messageId;
            if (args == null || args.Length == 0)
            {
                return text;
            }
            return text + " " + string.Join(" ", args.Select(a => a == null ? string.Empty : a.ToString()));
        }
    }
}
