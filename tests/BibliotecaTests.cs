/*
 * Exercises the library and category pages end to end. One test creates two documents with
 * uploaded PDFs, one of them with a cover, checks the public listing and the served PDF, replaces
 * a default cover, and deletes a document together with its files. A theory runs create, edit,
 * details and delete over four category controllers, and a last test checks that an empty revista
 * category is rejected without adding a row. All tests share one Sitio fixture instance through
 * the xUnit collection, so names and titles must not clash with the other test classes in that
 * collection.
 */
using System.Net;
using System.Text;
using Xunit;

namespace EVRIVIA.Tests
{
    [Collection("Sitio")]
    public class BibliotecaTests
    {
        private readonly Sitio sitio;

        public BibliotecaTests(Sitio sitio)
        {
            this.sitio = sitio;
        }

        [Fact]
        public void DocumentoConPdfYPortadaSeListaSeEditaYSeEliminaConSusArchivos()
        {
            Navegador n = Navegador.Administrador(sitio);
            Assert.Equal("/categoriaBibliotecas", n.Post("/categoriaBibliotecas/Create", "/categoriaBibliotecas/Create", "categoria", "Manuales de ventas").Destino);
            string categoria = sitio.Sql("SELECT categoriaId FROM categoriaBiblioteca WHERE categoria = 'Manuales de ventas'");

            Respuesta r = n.Post("/bibliotecas/Create", "/bibliotecas/Create", "titulo", "Manual de cajas", "descripcion", "Operación de cajas",
                "tipoId", 2, "categoriaId", categoria, "filePdf:cajas.pdf", Encoding.ASCII.GetBytes("%PDF-1.4 cajas"),
                "fileImgPortada:cajas.png", Encoding.ASCII.GetBytes("png"));
            Assert.Equal("/bibliotecas/Lista", r.Destino);
            // This document is posted without a cover upload, and the public page is then expected
            // to show moneda.png for it.
            n.Post("/bibliotecas/Create", "/bibliotecas/Create", "titulo", "Guía sin portada", "tipoId", 1, "categoriaId", categoria,
                "filePdf:guia.pdf", Encoding.ASCII.GetBytes("%PDF-1.4 guia"));

            string publica = new Navegador(sitio).Get("/bibliotecas").Html;
            Assert.Contains("<a href=\"/assets/biblioteca/pdf/cajas.pdf\">Manual de cajas</a>", publica);
            // The category name is expected in the public page with its spaces replaced by
            // underscores.
            Assert.Contains("Manuales_de_ventas", publica);
            Assert.Contains("/assets/biblioteca/portada/cajas.png", publica);
            Assert.Contains("/assets/biblioteca/portada/moneda.png", publica);
            // Fetching the PDF's public path must return exactly the bytes that were uploaded.
            Assert.Equal("%PDF-1.4 cajas", new Navegador(sitio).Get("/assets/biblioteca/pdf/cajas.pdf").Html);

            // Una portada nueva sobre la predeterminada no borra moneda.png, que comparten los demás documentos.
            string guia = sitio.Sql("SELECT bibliotecaId FROM biblioteca WHERE titulo = 'Guía sin portada'");
            n.Post("/bibliotecas/Edit/" + guia, "/bibliotecas/Edit/" + guia, "bibliotecaId", guia, "titulo", "Guía", "tipoId", 1,
                "categoriaId", categoria, "ubicacion", "~/assets/biblioteca/pdf/guia.pdf", "imagenPortada", "~/assets/biblioteca/portada/moneda.png",
                "fileImgPortada:guia.png", Encoding.ASCII.GetBytes("png"));
            // After the edit, the row points to the new guia.png instead of the shared default
            // cover.
            Assert.Equal("~/assets/biblioteca/portada/guia.png", sitio.Sql("SELECT imagenPortada FROM biblioteca WHERE bibliotecaId = " + guia));
            Assert.True(sitio.Existe("assets/biblioteca/portada/moneda.png"));

            string id = sitio.Sql("SELECT bibliotecaId FROM biblioteca WHERE titulo = 'Manual de cajas'");
            Assert.Contains("Operación de cajas", n.Get("/bibliotecas/Details/" + id).Html);
            Assert.Equal("/bibliotecas/Lista", n.Post("/bibliotecas/Delete/" + id, "/bibliotecas/Delete/" + id).Destino);
            // The test expects an empty result once the row is gone, and 403 and 404 expect both
            // uploaded files to have been deleted from disk.
            Assert.Equal("", sitio.Sql("SELECT bibliotecaId FROM biblioteca WHERE bibliotecaId = " + id));
            Assert.False(sitio.Existe("assets/biblioteca/pdf/cajas.pdf"));
            Assert.False(sitio.Existe("assets/biblioteca/portada/cajas.png"));
        }

        [Theory]
        [InlineData("categoriaBibliotecas", "categoriaBiblioteca", "categoria")]
        [InlineData("categoriaConvenios", "categoriaConvenios", "categoria")]
        [InlineData("categoriaRevistas", "categoriaRevista", "categoria")]
        [InlineData("categoriasBlogs", "categoriasBlog", "nombre")]
        public void CategoriaSeCreaEditaYElimina(string controlador, string tabla, string campo)
        {
            Navegador n = Navegador.Administrador(sitio);
            string ruta = "/" + controlador;
            Assert.Equal(ruta, n.Post(ruta + "/Create", ruta + "/Create", campo, "Nueva " + controlador).Destino);
            // Table names differ from controller names, and categoriasBlogs keeps its text in
            // nombre rather than categoria, which is why each case passes the controller, the
            // table and the column.
            string id = sitio.Sql("SELECT categoriaId FROM " + tabla + " WHERE " + campo + " = 'Nueva " + controlador + "'");
            Assert.Contains("Nueva " + controlador, n.Get(ruta).Html);
            // Both creadoPor and creado_Por are posted, so whichever name the controller's model
            // binds receives 1.
            Assert.Equal(ruta, n.Post(ruta + "/Edit/" + id, ruta + "/Edit/" + id, "categoriaId", id, campo, "Editada " + controlador, "creadoPor", 1, "creado_Por", 1).Destino);
            Assert.Contains("Editada " + controlador, n.Get(ruta + "/Details/" + id).Html);
            Assert.Equal(ruta, n.Post(ruta + "/Delete/" + id, ruta + "/Delete/" + id).Destino);
            // Once the category is deleted, its Details page must answer 404.
            Assert.Equal(HttpStatusCode.NotFound, n.Get(ruta + "/Details/" + id).Estado);
        }

        [Fact]
        public void CategoriaDeRevistaSinNombreSeRechazaYElFormularioVuelve()
        {
            Navegador n = Navegador.Administrador(sitio);
            string antes = sitio.Sql("SELECT count(*) FROM categoriaRevista");
            Respuesta r = n.Post("/categoriaRevistas/Create", "/categoriaRevistas/Create", "categoria", "");
            // A rejected create answers 200 with the form again instead of redirecting, and
            // field-validation-error is the class that MVC's validation message helpers put on a
            // failing field.
            Assert.Equal(HttpStatusCode.OK, r.Estado);
            Assert.Contains("field-validation-error", r.Html);
            Assert.Equal(antes, sitio.Sql("SELECT count(*) FROM categoriaRevista"));
        }
    }
}
