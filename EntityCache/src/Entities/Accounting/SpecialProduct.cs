/*
 * In-memory holder, with no SQLite attributes, that pairs a Title with a list of
 * ProductCompactBusiness items.
 */
using System.Collections.Generic;
using EntityCache.Business;

namespace EntityCache.Entities.Accounting
{
    public class SpecialProduct
    {
        /// <summary>
        /// This constructor leaves Title and ListPrd null until they are assigned.
        /// </summary>
        public SpecialProduct() { }
        /// <summary>
        /// The list is stored by reference, not copied, so later changes the caller makes to it
        /// show through ListPrd.
        /// </summary>
        public SpecialProduct(string title, List<ProductCompactBusiness> listPrd)
        {
            ListPrd = listPrd;
            Title = title;
        }

        public string Title { get; set; }
        public List<ProductCompactBusiness> ListPrd { get; set; }
    }
}
