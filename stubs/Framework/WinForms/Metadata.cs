// Stand-in for the BrariVan metadata descriptors (localization ids per component): plain stand-in. Ids are kept per component; texts stay as the designer set them.
using System.Collections.Generic;
using System.Linq;

namespace BrariVan.Application.Framework.WinForms
{
    // One component and its metadata id.
    public class MetadataLeaf
    {
        public MetadataLeaf()
        {
            Id = -1;
        }

        public string ComponentName { get; set; }

        public int Id { get; set; }

        public object ThisComponent { get; set; }
    }

    // A component with metadata ids for its parts.
    public class MetadataContainer : MetadataLeaf
    {
        private readonly MetadataIdCollection _metadataIds = new MetadataIdCollection();

        public MetadataIdCollection MetadataIds
        {
            get { return _metadataIds; }
        }
    }

    public class MetadataLinkableContainer : MetadataContainer
    {
    }

    public class MetadataIdCollection : List<MetadataLeaf>
    {
        // Drops repeated entries (the same descriptor added twice).
        public void Consolidate()
        {
            List<MetadataLeaf> distinct = this.Distinct().ToList();
            Clear();
            AddRange(distinct);
        }

        // The id recorded for a component, searching nested containers; -1 when none.
        public int FindId(object component)
        {
            foreach (MetadataLeaf leaf in this)
            {
                if (leaf.ThisComponent != null && ReferenceEquals(leaf.ThisComponent, component) && leaf.Id >= 0)
                {
                    return leaf.Id;
                }
                MetadataContainer container = leaf as MetadataContainer;
                if (container != null)
                {
                    int id = container.MetadataIds.FindId(component);
                    if (id >= 0)
                    {
                        return id;
                    }
                }
            }
            return -1;
        }
    }

    // Metadata ids given at run time (SetMetadataId/ApplyMetadata), by component.
    internal sealed class MetadataMap
    {
        private readonly Dictionary<object, int> _ids = new Dictionary<object, int>();

        public void Set(object component, int id)
        {
            if (component != null)
            {
                _ids[component] = id;
            }
        }

        public int Get(object component, MetadataIdCollection declared)
        {
            int id;
            if (component != null && _ids.TryGetValue(component, out id))
            {
                return id;
            }
            return declared.FindId(component);
        }
    }
}
