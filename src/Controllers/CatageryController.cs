/*
 * Serves the product catalog, admin product editing, search and a cart kept in the database, all
 * through the injected IProductManager. The edit, delete and add actions carry AuthorizeAdmin and
 * redirect to Products, which reloads the list. addToCart copies a product into the cart table and
 * returns to Products1. CheckOut lists the cart rows, and procedout empties the whole cart table.
 */
using System;
using System.Web;
using System.Web.Mvc;
using TP2.Models;


namespace TP2.Controllers
{
    public class CatageryController : Controller
    {
//Product Mnager
        private IProductManager manager;
        public CatageryController(IProductManager productManager)
        {
            manager = productManager;
        }
        public ActionResult Products1()
        {
            return View(manager.getProducts());
        }
        public ActionResult Product_details()
        {
            return View();
        }
        public ActionResult Product_summary()
        {
            return View();
        }
        [AuthorizeAdmin]
        public ActionResult EditProduct(int id)
        {
            // The model is null when no product has this id.
            return View(manager.findProduct(id));
        }

        [AuthorizeAdmin]
        public ActionResult EditProduct1(Product x)
        {
            // The manager returns false for an unknown id, but the result is not checked and the
            // redirect always happens.
            manager.editProduct(x);
     
            return RedirectToAction("Products");

        }
        [AuthorizeAdmin]
        public ActionResult DeleteProduct(int id)
        {

            manager.deleteProduct(id);
            return RedirectToAction("Products");


        }
        public ActionResult Products()
        {


            return View(manager.getProducts());
        }
        [AuthorizeAdmin]
        public ActionResult AddProducts()
        {
            return View();

        }
        [AuthorizeAdmin]
        public ActionResult AddProduct1(Product p)
        {
            manager.addProduct(p);
            return RedirectToAction("Products");

        }

        public ActionResult special_offer()
        {
            return View();
        }
        public ActionResult Index1(string searchBy, string search)
        {
            Console.WriteLine("search by and search is "+searchBy+search);
       
            // The model is null unless searchBy is exactly "Brand" or "Name". An empty search with
            // either key lists every product.
            return View(manager.searchProduct(searchBy, search));
            
        }

      //shopping car
        public ActionResult CheckOut()
        {
            return View(manager.getCart());
        }
        public ActionResult ShoppingCart()
        {
            return View();
        }
        [HttpPost]
        public ActionResult procedout()
        {
            // Removes every cart row, not just one shopper's, and then renders the procedout view.
            manager.deletCartItem();

            return View();
        }
        public ActionResult addToCart(int id)
        {

            manager.addToCart(id);
            // An unknown id adds nothing, but the redirect to Products1 still happens.
            return RedirectToAction("Products1");

        }

    }
}
