using System;
using System.Data.Entity;
using System.Web;

namespace TP2.Models
{
    public class Database1Entities2 : DbContext
    {
        static Database1Entities2()
        {
            // A null initializer stops Entity Framework creating or changing this database, so the
            // schema must already exist.
            Database.SetInitializer<Database1Entities2>(null);
        }

        public Database1Entities2()
            : base("name=Database1Entities2")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // A product need not belong to a cart; CartId carries the link when it does.
            modelBuilder.Entity<Product>().HasOptional(p => p.ShoppingCart).WithMany(c => c.Products).HasForeignKey(p => p.CartId);
        }

        public virtual DbSet<PersonalInfo> PersonalInfoes { get; set; }
        public virtual DbSet<Product> Products { get; set; }
        public virtual DbSet<CartItem> CartItems { get; set; }
        public virtual DbSet<ShoppingCart> ShoppingCarts { get; set; }
    }
}
