// Stand-in for the inventory business service (master items): working replacement. Looks master items up in the store and hands out copies.
using System;
using System.Collections.Generic;
using System.Linq;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.DataAccess;

namespace BrariVan.Business.Inventory
{
    public class MasterItemService
    {
        public MasterItem GetMasterItem(DBSession session, int id)
        {
            MasterItem item = session.Store.FindMasterItem(id);
            return item == null ? null : item.Clone();
        }

        // Items whose part number or name contains the text (case-insensitive); all items for an empty text.
        public IList<MasterItem> FindMasterItems(DBSession session, string text)
        {
            return session.Store.MasterItems
                .Where(item => string.IsNullOrEmpty(text)
                    || Contains(item.PartNumber, text)
                    || Contains(item.Name, text))
                .Select(item => item.Clone())
                .ToList();
        }

        private static bool Contains(string value, string text)
        {
            return value != null && value.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
