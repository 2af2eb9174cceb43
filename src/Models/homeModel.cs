/*
 * Bundles one event and one blog post into a single model.
 */
using System.Web;

namespace EVRIVIA.Models
{
    public class homeModel
    {
        public eventos eventos { get; set; }
        public postBlog postBlog { get; set; }
    }
}
