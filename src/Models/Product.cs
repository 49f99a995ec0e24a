/*
 * Product entity, read and written through Database1Entities2.Products. CartId and the
 * ShoppingCart property point to a cart record, and ProductManager.editProduct does not copy
 * either of them.
 */
using System;
using System.Web;

namespace TP2.Models
{
        public class Product
        {
         
            public int Id { get; set; }
            public string Name { get; set; }
            public Nullable<int> Price { get; set; }
            public string Brand { get; set; }
            public string Description { get; set; }
            public Nullable<int> CartId { get; set; }

            /// <summary>
            /// The property is virtual so Entity Framework can lazy-load the cart through a proxy.
            /// </summary>
            public virtual ShoppingCart ShoppingCart { get; set; }

       }
 

}
