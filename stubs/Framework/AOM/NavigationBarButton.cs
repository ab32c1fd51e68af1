// Stand-in for the host's WinForms.Controls namespace: plain stand-in. Holds the button the main navigation bar shows for each module.
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;

namespace BrariVan.Application.Framework.WinForms.Controls
{
    // A navigation bar button: the module's icon and localized name.
    public class NavigationBarButton : Button
    {
        public NavigationBarButton(NavigationBarItem item)
        {
            Item = item;
            Text = item.Caption;
            TextAlign = ContentAlignment.MiddleLeft;
            ImageAlign = ContentAlignment.MiddleLeft;
            TextImageRelation = TextImageRelation.ImageBeforeText;
            FlatStyle = FlatStyle.Flat;
            if (item.Icon != null)
            {
                Image = new Icon(item.Icon, 24, 24).ToBitmap();
            }
        }

        public NavigationBarItem Item { get; private set; }
    }
}
