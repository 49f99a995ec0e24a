/*
 * Product and cart operations that CatageryController uses. The bool results of delete and edit
 * report whether the product id existed.
 */
using System.Collections.Generic;
using System.Web;
namespace TP2.Models
{
    public interface IProductManager
    {
        List<Product> getProducts();
        Product findProduct(int id);
        bool deleteProduct(int id);
        bool editProduct(Product p);
        bool addProduct(Product p);
        List<CartItem> getCart();
        void addToCart(int id);
        void deletCartItem();
        List<Product> searchProduct(string searchBy, string search);
    }
  }
