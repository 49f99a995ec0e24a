/*
 * Entity for a cart record with quantity, product id, date and total fields, plus a Products
 * navigation collection.
 */
using System;
using System.Collections.Generic;
using System.Web;
namespace TP2.Models
{
    public class ShoppingCart
    {
      
            public ShoppingCart()
            {
                // The collection starts as an empty HashSet, so products can be added to a new
                // cart without a null check.
                this.Products = new HashSet<Product>();
            }

            public int Id { get; set; }
            public Nullable<int> Quntity { get; set; }
            public Nullable<int> ProductId { get; set; }
            public Nullable<System.DateTime> Date { get; set; }
            public Nullable<int> Total { get; set; }

            public virtual ICollection<Product> Products { get; set; }

          
    }
}
