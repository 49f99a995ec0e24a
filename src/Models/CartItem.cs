/*
 * Entity for a cart row. ProductManager.addToCart fills Name, Price and Path from a product and
 * does not set Id.
 */
using System;
using System.Web;


namespace TP2.Models
{
    public class CartItem
    {
        public int Id { get; set; }
        public Nullable<int> Price { get; set; }
        public string Name { get; set; }
     
        
        /// <summary>
        /// addToCart stores the product's Brand here.
        /// </summary>
        public string Path { get; set; }
      

    }
}
