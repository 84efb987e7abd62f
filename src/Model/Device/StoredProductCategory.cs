/*
 * Category entity for stored products, holding only an id and a title key.
 */
namespace Boomerang.Model.Device
{
    public class StoredProductCategory
    {
        public int StoredProductCategoryId { get; set; }
        public string TitleKey { get; set; }
    }
}
