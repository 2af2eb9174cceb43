/*
 * Exercises the community blog, comments, convenios and eventos pages end to end on the shared
 * Sitio fixture. Publicar and Categoria create a post or a blog category through the
 * administrator's forms, assert the redirect to /comunidadDIN, and return the new row's id looked
 * up by title or name. The tests cover filtering posts by category and year, and comment and
 * delete permissions for an ordinary user versus the administrator. For posts, convenios and
 * eventos they also check that an edit failing validation keeps the old upload, that a valid edit
 * deletes it in favour of the new file, and that deletes remove the record.
 */
using System.Net;
using System.Text;
using Xunit;

namespace EVRIVIA.Tests
{
    [Collection("Sitio")]
    public class ComunidadTests
    {
        private readonly Sitio sitio;

        public ComunidadTests(Sitio sitio)
        {
            this.sitio = sitio;
        }

        /// <summary>
        /// The id is found by title alone, so every title passed in must differ from all other
        /// posts created by tests that share the fixture.
        /// </summary>
        private string Publicar(Navegador n, string titulo, string categoria, string imagen)
        {
            Respuesta r = n.Post("/comunidadDIN/Create", "/comunidadDIN", "titulo", titulo, "contenido", "Contenido de " + titulo,
                "categoriaId", categoria, "imagen:" + imagen, Encoding.ASCII.GetBytes("img"));
            Assert.Equal("/comunidadDIN", r.Destino);
            return sitio.Sql("SELECT postId FROM postBlog WHERE titulo = '" + titulo + "'");
        }

        /// <summary>
        /// Create2 is the category action that redirects back to /comunidadDIN, which the assertion
        /// requires.
        /// </summary>
        private string Categoria(Navegador n, string nombre)
        {
            Assert.Equal("/comunidadDIN", n.Post("/categoriasBlogs/Create2", "/comunidadDIN", "nombre", nombre).Destino);
            return sitio.Sql("SELECT categoriaId FROM categoriasBlog WHERE nombre = '" + nombre + "'");
        }

        [Fact]
        public void PublicacionesSeFiltranPorCategoriaYAnio()
        {
            Navegador n = Navegador.Administrador(sitio);
            string avisos = Categoria(n, "Avisos"), deportes = Categoria(n, "Deportes");
            Publicar(n, "Aviso de este año", avisos, "aviso.png");
            string viejo = Publicar(n, "Torneo de 2019", deportes, "torneo.png");
            // Publicar posts no date, so the second post is moved into 2019 directly in SQL.
            sitio.Sql("UPDATE postBlog SET fecha_Creacion = '2019-05-01 10:00:00' WHERE postId = " + viejo);

            string sinFiltro = n.Get("/comunidadDIN").Html;
            Assert.Contains("Aviso de este año", sinFiltro);
            // With no filter, only posts from the current year are listed, yet 2019 is still
            // offered as a year option because a post exists in it.
            Assert.DoesNotContain("Torneo de 2019", sinFiltro);
            Assert.Contains("<option value=\"2019\">2019</option>", sinFiltro);
            string porAnio = n.Get("/comunidadDIN?Anio=2019").Html;
            Assert.Contains("Torneo de 2019", porAnio);
            Assert.DoesNotContain("Aviso de este año", porAnio);
            Assert.DoesNotContain("Aviso de este año", n.Get("/comunidadDIN?categoria=" + deportes).Html);
            Assert.Contains("Torneo de 2019", n.Get("/comunidadDIN?categoria=" + deportes).Html);
            // Category and year filters apply together, so deportes with Anio=2020 hides the only
            // deportes post, which is from 2019.
            Assert.DoesNotContain("Torneo de 2019", n.Get("/comunidadDIN?categoria=" + deportes + "&Anio=2020").Html);
            Assert.Contains("Torneo de 2019", n.Get("/comunidadDIN?categoria=" + deportes + "&Anio=2019").Html);
            Assert.True(sitio.Existe("assets/images/blog/torneo.png"));

            // A post can also be created without an image. Its imagen column stays NULL, and both
            // its Details and Edit pages must still load.
            Assert.Equal("/comunidadDIN", n.Post("/comunidadDIN/Create", "/comunidadDIN", "titulo", "Aviso sin imagen", "contenido", "Texto",
                "categoriaId", avisos).Destino);
            string sinImagen = sitio.Sql("SELECT postId FROM postBlog WHERE titulo = 'Aviso sin imagen' AND imagen IS NULL");
            Assert.Contains("Aviso sin imagen", n.Get("/comunidadDIN/Details/" + sinImagen).Html);
            Assert.Equal(HttpStatusCode.OK, n.Get("/comunidadDIN/Edit/" + sinImagen).Estado);
        }

        [Fact]
        public void UsuarioComentaUnaPublicacionYElComentarioSeElimina()
        {
            // The post and the category are created by separate administrator sessions, and the
            // commenter then signs in as luis.perez, whose delete attempts below are sent to the
            // sign-in page.
            string post = Publicar(Navegador.Administrador(sitio), "Bienvenida", Categoria(Navegador.Administrador(sitio), "General"), "bienvenida.png");
            Navegador n = new Navegador(sitio);
            n.Entrar("luis.perez", "Usuario2026");
            string pagina = "/comunidadDIN/comentarios/" + post;
            Assert.Equal(pagina, n.Post("/comunidadDIN/comentarios", pagina, "comment", "Gracias por la bienvenida", "postId", post).Destino);
            // An empty comment still redirects back to the comment page, but it adds no row, so
            // the count stays at 1.
            Assert.Equal(pagina, n.Post("/comunidadDIN/comentarios", pagina, "comment", "", "postId", post).Destino);
            Assert.Equal("1", sitio.Sql("SELECT count(*) FROM comentariosBlog WHERE postId = " + post));
            Assert.Contains("luis.perez</strong>", n.Get(pagina).Html);
            string comentario = sitio.Sql("SELECT comentarioId FROM comentariosBlog WHERE postId = " + post);
            Assert.DoesNotContain("Eliminar comentario", n.Get(pagina).Html);
            // For this user, deleting a comment or a post ends in the forms authentication
            // redirect to sesiones/Index with a ReturnUrl, and the check at 512 confirms that
            // nothing was removed.
            Assert.StartsWith("/sesiones/Index?ReturnUrl=", n.Post("/comunidadDIN/DeleteCom", pagina, "id", comentario, "postId", post).Destino);
            Assert.StartsWith("/sesiones/Index?ReturnUrl=", n.Post("/comunidadDIN/Delete", pagina, "id", post).Destino);
            // The comment count and the post count are joined with '|' in one query, so "1|1"
            // means the comment and the post both remain.
            Assert.Equal("1|1", sitio.Sql("SELECT count(*) || '|' || (SELECT count(*) FROM postBlog WHERE postId = " + post + ") FROM comentariosBlog WHERE postId = " + post));
            // The same delete posted by the administrator succeeds and returns to the comment
            // page.
            Assert.Equal(pagina, Navegador.Administrador(sitio).Post("/comunidadDIN/DeleteCom", pagina, "id", comentario, "postId", post).Destino);
            Assert.DoesNotContain("Gracias por la bienvenida", n.Get(pagina).Html);
        }

        [Fact]
        public void PublicacionSeEditaConImagenNuevaYSeElimina()
        {
            Navegador n = Navegador.Administrador(sitio);
            string categoria = Categoria(n, "Cultura");
            string post = Publicar(n, "Concierto", categoria, "concierto.png");
            Assert.Contains("Contenido de Concierto", n.Get("/comunidadDIN/Details/" + post).Html);
            // The hidden fecha_Creacion value is taken from the edit form and posted back
            // unchanged in both edits below.
            string fecha = System.Text.RegularExpressions.Regex.Match(n.Get("/comunidadDIN/Edit/" + post).Html, "name=\"fecha_Creacion\" type=\"hidden\" value=\"([^\"]*)\"").Groups[1].Value;
            // An empty title fails validation: the response is 200 instead of a redirect, and
            // concierto.png must still exist although a new file was sent.
            Assert.Equal(HttpStatusCode.OK, n.Post("/comunidadDIN/Edit", "/comunidadDIN/Edit/" + post, "postId", post, "titulo", "",
                "contenido", "Nuevo", "categoriaId", categoria, "creado_Por", 1, "estado", "true", "imagen", "~/assets/images/blog/concierto.png",
                "fecha_Creacion", fecha, "file:otro.png", Encoding.ASCII.GetBytes("otro")).Estado);
            Assert.True(sitio.Existe("assets/images/blog/concierto.png"));
            Respuesta r = n.Post("/comunidadDIN/Edit", "/comunidadDIN/Edit/" + post, "postId", post, "titulo", "Concierto de fin de año",
                "contenido", "Nuevo", "categoriaId", categoria, "creado_Por", 1, "estado", "true", "imagen", "~/assets/images/blog/concierto.png",
                "fecha_Creacion", fecha, "file:cartel.png", Encoding.ASCII.GetBytes("cartel"));
            Assert.Equal("/comunidadDIN", r.Destino);
            // After the valid edit, the row holds the new title and the cartel.png path, and the
            // old image file has been deleted.
            Assert.Equal("Concierto de fin de año|~/assets/images/blog/cartel.png", sitio.Sql("SELECT titulo || '|' || imagen FROM postBlog WHERE postId = " + post));
            Assert.False(sitio.Existe("assets/images/blog/concierto.png"));
            Assert.True(sitio.Existe("assets/images/blog/cartel.png"));
            Assert.Equal("/comunidadDIN", n.Post("/comunidadDIN/Delete", "/comunidadDIN/Details/" + post, "id", post).Destino);
            // Deleting the post makes its Details page answer 404.
            Assert.Equal(HttpStatusCode.NotFound, n.Get("/comunidadDIN/Details/" + post).Estado);
        }

        [Fact]
        public void ConvenioConImagenApareceEnLaListaPublicaSeEditaYSeElimina()
        {
            Navegador n = Navegador.Administrador(sitio);
            n.Post("/categoriaConvenios/Create", "/categoriaConvenios/Create", "categoria", "Salud");
            string categoria = sitio.Sql("SELECT categoriaId FROM categoriaConvenios WHERE categoria = 'Salud'");
            // The first convenio has a vigencia date and an image. The second posts an empty
            // fechaVigencia and is still accepted, while the third has no file and is rejected
            // with a validation message and no row.
            Assert.Equal("/convenios/Lista", n.Post("/convenios/Create", "/convenios/Create", "categoriaId", categoria,
                "descripcion", "Descuento en hospital", "fechaVigencia", "2027-06-30", "file:hospital.png", Encoding.ASCII.GetBytes("h")).Destino);
            n.Post("/convenios/Create", "/convenios/Create", "categoriaId", categoria, "descripcion", "Óptica sin vigencia", "fechaVigencia", "",
                "file:optica.png", Encoding.ASCII.GetBytes("o"));
            Respuesta sinImagen = n.Post("/convenios/Create", "/convenios/Create", "categoriaId", categoria, "descripcion", "Sin imagen", "fechaVigencia", "");
            Assert.Equal(HttpStatusCode.OK, sinImagen.Estado);
            Assert.Contains("field-validation-error", sinImagen.Html);
            Assert.Equal("0", sitio.Sql("SELECT count(*) FROM convenio WHERE descripcion = 'Sin imagen'"));
            string publica = new Navegador(sitio).Get("/convenios").Html;
            Assert.Contains("<img src=\"/assets/images/convenios/hospital.png\" alt=\"Descuento en hospital\"", publica);
            // The public list shows the vigencia date as 2027-06-30, with no time part.
            Assert.Contains("Vigencia: 2027-06-30", publica);
            Assert.Contains("Óptica sin vigencia", publica);

            string id = sitio.Sql("SELECT convenioId FROM convenio WHERE descripcion = 'Descuento en hospital'");
            // The edit form renders fechaVigencia in an input of type datetime, and its value is
            // scraped so the edits post the same date back.
            string vigencia = System.Text.RegularExpressions.Regex.Match(n.Get("/convenios/Edit/" + id).Html, "name=\"fechaVigencia\" type=\"datetime\" value=\"([^\"]*)\"").Groups[1].Value;
            // This edit has an empty descripcion and fails, so hospital.png must survive even
            // though otra.png was sent.
            n.Post("/convenios/Edit", "/convenios/Edit/" + id, "convenioId", id, "categoriaId", categoria, "descripcion", "", "fechaVigencia", vigencia,
                "creadoPor", 1, "estado", "true", "ubicacionImagen", "~/assets/images/convenios/hospital.png", "file:otra.png", Encoding.ASCII.GetBytes("x"));
            Assert.True(sitio.Existe("assets/images/convenios/hospital.png"));
            Assert.Equal("/convenios", n.Post("/convenios/Edit", "/convenios/Edit/" + id, "convenioId", id, "categoriaId", categoria,
                "descripcion", "Hospital 20%", "fechaVigencia", vigencia, "creadoPor", 1, "estado", "true",
                "ubicacionImagen", "~/assets/images/convenios/hospital.png", "file:hospital2.png", Encoding.ASCII.GetBytes("h2")).Destino);
            // After the valid edit, the stored date reads 2027-06-30 00:00:00, so the scraped
            // value round-trips to the same day at midnight, and the new image path replaces the
            // old one.
            Assert.Equal("Hospital 20%|~/assets/images/convenios/hospital2.png|2027-06-30 00:00:00",
                sitio.Sql("SELECT descripcion || '|' || ubicacionImagen || '|' || fechaVigencia FROM convenio WHERE convenioId = " + id));
            Assert.False(sitio.Existe("assets/images/convenios/hospital.png"));
            Assert.Equal("/convenios/Lista", n.Post("/convenios/Delete/" + id, "/convenios/Delete/" + id).Destino);
            // Deleting the convenio also deletes its current image, hospital2.png.
            Assert.False(sitio.Existe("assets/images/convenios/hospital2.png"));
            Assert.DoesNotContain("Hospital 20%", n.Get("/convenios/Lista").Html);
        }

        [Fact]
        public void EventoConAdjuntoSeCreaEditaYElimina()
        {
            Navegador n = Navegador.Administrador(sitio);
            // An event with an empty descripcion is rejected, and the form comes back with a
            // validation error.
            Assert.Contains("field-validation-error", n.Post("/eventos/Create", "/eventos/Create", "titulo", "Sin descripción", "descripcion", "",
                "fecha_Inicio", "2026-12-20", "fecha_final", "2026-12-21").Html);
            Assert.Equal("/eventos", n.Post("/eventos/Create", "/eventos/Create", "titulo", "Posada", "descripcion", "Posada anual",
                "fecha_Inicio", "2026-12-20", "fecha_final", "2026-12-21", "file:documentos/invitacion.pdf", Encoding.ASCII.GetBytes("%PDF inv")).Destino);
            string id = sitio.Sql("SELECT eventoId FROM eventos WHERE titulo = 'Posada'");
            // The upload was named documentos/invitacion.pdf, but only invitacion.pdf is stored,
            // with the folder ~/assets/eventos/ kept in ruta_Adjunto. Both creado_Por and
            // modificado_Por hold 1.
            Assert.Equal("1|1|~/assets/eventos/|invitacion.pdf", sitio.Sql("SELECT creado_Por || '|' || modificado_Por || '|' || ruta_Adjunto || '|' || nombre_Adjunto FROM eventos WHERE eventoId = " + id));
            Assert.Contains("<a href=\"/assets/eventos/invitacion.pdf\">invitacion.pdf</a>", n.Get("/eventos").Html);

            string edicion = n.Get("/eventos/Edit/" + id).Html;
            // oculto returns the value attribute of the first element named campo in the edit
            // page, or an empty string when there is none, so each field goes back as the page
            // rendered it.
            System.Func<string, string> oculto = campo => System.Text.RegularExpressions.Regex.Match(edicion, "name=\"" + campo + "\"[^>]*value=\"([^\"]*)\"").Groups[1].Value;
            // editar posts a full edit with a fixed title, the given descripcion and an upload
            // named by archivo, copying every other field from the edit page.
            System.Func<string, string, Respuesta> editar = (descripcion, archivo) => n.Post("/eventos/Edit", "/eventos/Edit/" + id, "eventoId", id,
                "titulo", "Posada 2026", "descripcion", descripcion, "fecha_Inicio", oculto("fecha_Inicio"), "fecha_final", oculto("fecha_final"),
                "ruta_Adjunto", oculto("ruta_Adjunto"), "nombre_Adjunto", oculto("nombre_Adjunto"), "tipo_Adjunto", oculto("tipo_Adjunto"),
                "creado_Por", oculto("creado_Por"), "fecha_creado", oculto("fecha_creado"), "file:" + archivo, Encoding.ASCII.GetBytes("%PDF prog"));
            // An empty descripcion fails validation with 200, and the existing invitacion.pdf
            // stays on disk.
            Assert.Equal(HttpStatusCode.OK, editar("", "otro.pdf").Estado);
            Assert.True(sitio.Existe("assets/eventos/invitacion.pdf"));
            Respuesta r = editar("Posada anual", "documentos/programa.pdf");
            Assert.Equal("/eventos", r.Destino);
            // The valid edit stores only programa.pdf as the attachment name, deletes
            // invitacion.pdf and writes programa.pdf.
            Assert.Equal("Posada 2026|programa.pdf", sitio.Sql("SELECT titulo || '|' || nombre_Adjunto FROM eventos WHERE eventoId = " + id));
            Assert.False(sitio.Existe("assets/eventos/invitacion.pdf"));
            Assert.True(sitio.Existe("assets/eventos/programa.pdf"));
            Assert.Equal("/eventos", n.Post("/eventos/Delete/" + id, "/eventos/Delete/" + id).Destino);
            Assert.Equal(HttpStatusCode.NotFound, n.Get("/eventos/Details/" + id).Estado);
        }
    }
}
