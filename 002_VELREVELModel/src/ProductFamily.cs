/*
 * Groups ProductGroup objects under a localized family name and renders the family and its groups
 * as multi-line text.
 */
using System.Text;

namespace BI.Model
{
    public class ProductFamily
    {
        public ProductFamily(Dictionary<LanguageType, string> name)
        {
            Name = name;

            ProductGroups = new List<ProductGroup>();
        }

        public Dictionary<LanguageType, string> Name { get; private set; }
        public List<ProductGroup> ProductGroups { get; set; }

        public void AddProductGroup(ProductGroup productGroup) { ProductGroups.Add(productGroup); }

        public override string ToString()
        {
            StringBuilder sb = new();
            // Requires an English entry in Name; without one the dictionary indexer throws
            // KeyNotFoundException.
            sb.AppendLine($"Name: {Name[LanguageType.English]}");
            foreach (ProductGroup productGroup in ProductGroups)
            {
                sb.AppendLine(productGroup.ToString());
            }
            return sb.ToString();
        }
    }
}
