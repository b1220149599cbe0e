/*
 * Builds a navigation drawer tree in which each DrawerItem holds its children, and its methods
 * walk that tree recursively. Search reports whether a node or any descendant has matching text.
 * SearchList gathers every matching node and writes breadcrumb paths onto the descendants it
 * visits. ContainsChild tests whether a given instance sits anywhere below a node. Matching
 * ignores case by lowercasing both sides and testing for a substring.
 */
namespace Zenlaria.Shared.Api.Models.User
{
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::Telerik.FontIcons;

    public class DrawerItem
    {
        public string Text { get; set; } = string.Empty;
        public string Url { get; set; } = string.Empty;
        public FontIcon? Icon { get; set; }

        public IEnumerable<DrawerItem> Children { get; set; } = new List<DrawerItem>();

        public uint Level { get; set; } = 0;

        //Rules
        public List<bool> Rules { get; set; }

        public string UserType { get; set; }
        public string Role { get; set; }
        public List<string> RoleGroups { get; set; }

        public bool Expanded { get; set; } = false;
        public string ParentPath { get; set; }

        public bool Search(string search)
        {
            string.IsNullOrWhiteSpace(search);

            var exists = Text.ToLower()
                .Contains(search.ToLower());

            if (exists)
            {
                return true;
            }

            // Depth first: the first matching descendant ends the walk, so later siblings are not
            // visited.
            foreach (var item in Children)
            {
                if (item.Search(search))
                {
                    return true;
                }
            }

            return false;
        }

        public List<DrawerItem> SearchList(string search)
        {
            string.IsNullOrWhiteSpace(search);
            List<DrawerItem> found = new List<DrawerItem>();

            var text = Text.ToLower()
                .Contains(search.ToLower());

            if (text)
            {
                found.Add(this);

            }
            foreach (var item in Children)
            {
                var parentPath = string.Empty;

                if (!string.IsNullOrWhiteSpace(ParentPath))
                {
                    parentPath = ParentPath + " > ";
                }

                // Sets each child's ParentPath before recursing, so grandchildren get breadcrumbs
                // such as Loans > Reports. This write happens for every child visited, whether it
                // matches or not.
                item.ParentPath = parentPath + Text;
                var childFound = item.SearchList(search).ToList();

                if(childFound.Any())
                {
                    found.AddRange(childFound);

                }
            }


            // Results come in preorder, so a node precedes its matching descendants. For example,
            // Loans with grandchild Loan Report under Reports, searched for loan, gives Loans and
            // then Loan Report.
            return found;
        }

        public bool ContainsChild(DrawerItem drawerItem)
        {
            foreach (var item in Children)
            {
                // == compares references here because DrawerItem defines no equality. The node
                // itself is never checked, only its descendants.
                if (item == drawerItem)
                {
                    return true;
                }

                if (item.ContainsChild(drawerItem))
                {
                    return true;
                }

            }

            return false;
        }


    }
}
