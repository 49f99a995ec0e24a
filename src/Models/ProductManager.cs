/*
 * Handles product create, read, update and delete, search and the cart on Database1Entities2,
 * opening a new context in each method and disposing it before returning. Queries are run with
 * ToList or Find inside the using block, so callers get loaded objects rather than pending
 * queries. Edits load the stored row and copy fields onto it instead of attaching the object that
 * was posted. The cart is a table of CartItem rows that hold copied values and no key back to the
 * product.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace TP2.Models
{
    public class ProductManager: IProductManager
    {
        
        

        public List<Product>getProducts()
        {
            using (Database1Entities2 db = new Database1Entities2())
            {
               
                // ToList must run here, because enumerating the query after the context is
                // disposed would fail.
                return db.Products.ToList();
            }
        }




        public Product findProduct(int id)
        {

            using (Database1Entities2 db = new Database1Entities2())
            {
                // Find returns null when no row has this id.
                return db.Products.Find(id);
            }
        }


        public bool deleteProduct(int id)
        {
            using (Database1Entities2 db = new Database1Entities2())
            {
                // For example, if id 7 does not exist, the method returns false and nothing is
                // saved.
                Product p = db.Products.Find(id);
                if (p == null)
                {
                    return false;
                }
                db.Products.Remove(p);
                
                db.SaveChanges();
                return true;
            }
        }
        
        

        public bool editProduct(Product x) {
            using(Database1Entities2 db=new Database1Entities2())
            {
                Product p = db.Products.Find(x.Id);
                if (p == null)
                {
                    return false;
                }
                // Only Name, Price, Description and Brand are copied. The stored Id and CartId
                // stay as they were, and SaveChanges writes the tracked changes.
                p.Name = x.Name;
                  p.Price= x.Price;
                  p.Description = x.Description;
             p.Brand = x.Brand;
                db.SaveChanges();

                return true;
                
            }
              }

 
        public bool addProduct(Product p)
        {
           
            using (Database1Entities2 db = new Database1Entities2())
            {
                // Always returns true. Any failure in SaveChanges surfaces as an exception
                // instead.
                db.Products.Add(p);
                db.SaveChanges();
                return true;
            }
        }

        public List<CartItem> getCart()
        {
            using (Database1Entities2 db=new Database1Entities2())
            {
                return db.CartItems.ToList();
            }
            

        }
        public void addToCart(int id)
        {
            using (Database1Entities2 db = new Database1Entities2())
            {
                Product p = db.Products.Find(id);
                if (p == null)
                {
                    return;
                }
                // Each call adds a new row and there is no quantity, so adding the same product
                // twice gives two rows. A product with Price 20 yields a cart item with Price 20,
                // and its Brand goes into Path.
                CartItem c = new CartItem();
                c.Name = p.Name;
                c.Price = p.Price;
                c.Path = p.Brand;
           
                db.CartItems.Add(c);
                db.SaveChanges();
                 
          
            }


        }
        public void deletCartItem()
        {
            using (Database1Entities2 db = new Database1Entities2())
            {
                // Removing only marks each row for deletion, and the single SaveChanges afterwards
                // deletes every row in one call.
                foreach (var data in db.CartItems)
                {
                    db.CartItems.Remove(data);
                    
                }
                db.SaveChanges();

            }
        }
        public List<Product>searchProduct(string searchBy,string search)
        {
            using (Database1Entities2 db = new Database1Entities2())
            {
                // Brand must match exactly, and Name matches by prefix, so "Ca" finds "Camera" and
                // "Cable". A null or empty search returns all products in both cases.
                if (searchBy == "Brand")
                {
                    return db.Products.Where(x => x.Brand == search || String.IsNullOrEmpty(search)).ToList();
                }
                else if (searchBy == "Name") {
                    return db.Products.Where(x => x.Name.StartsWith(search)|| String.IsNullOrEmpty(search)).ToList();
                }
            }
            // Reached for any other searchBy value, including null.
            return null;
        }


    }
}
