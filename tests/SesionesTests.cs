/*
 * Checks login, authorization and logout flows against the shared running site through Navegador,
 * asserting on status codes, Location headers and page text. It also covers the static pages and a
 * gzip round trip through Descompresor on a temporary folder. A successful action is told apart
 * from a refusal by its status: 302 with a Location versus 200 with the form again.
 */
using System.IO;
using System.Linq;
using System.Net;
using EVRIVIA.Models;
using Xunit;

namespace EVRIVIA.Tests
{
    [Collection("Sitio")]
    public class SesionesTests
    {
        private readonly Sitio sitio;

        public SesionesTests(Sitio sitio)
        {
            this.sitio = sitio;
        }

        [Fact]
        public void AdministradorEntraYAbrePaginasDeAdministrador()
        {
            Navegador n = new Navegador(sitio);
            Respuesta r = n.Entrar("ana.garcia", "Admin2026");
            Assert.Equal(HttpStatusCode.Redirect, r.Estado);
            Assert.Equal("/comunidadDIN", r.Destino);
            r = n.Get("/categoriaRevistas");
            Assert.Equal(HttpStatusCode.OK, r.Estado);
            Assert.Contains("ana.garcia", r.Html);
        }

        [Fact]
        public void UsuarioEntraPeroLasPaginasDeAdministradorLoRechazan()
        {
            Navegador n = new Navegador(sitio);
            Assert.Equal("/comunidadDIN", n.Entrar("luis.perez", "Usuario2026").Destino);
            Assert.Equal(HttpStatusCode.OK, n.Get("/usuarios/miPerfil").Estado);
            Respuesta r = n.Get("/categoriaRevistas");
            // A logged-in non-administrator is redirected to login exactly as an anonymous visitor
            // would be.
            Assert.Equal(HttpStatusCode.Redirect, r.Estado);
            Assert.StartsWith("/sesiones/Index?ReturnUrl=", r.Destino);
        }

        [Fact]
        public void ContrasenaIncorrectaOCampoVacioMuestranElFormularioConMensaje()
        {
            Navegador n = new Navegador(sitio);
            Respuesta r = n.Entrar("ana.garcia", "incorrecta");
            Assert.Equal(HttpStatusCode.OK, r.Estado);
            Assert.Contains("Usuario o contraseña incorrectos", r.Html);
            // An empty field gives a different message than a wrong password, and neither attempt
            // opens a session, so the profile still redirects.
            r = n.Entrar("ana.garcia", "");
            Assert.Contains("Escriba usuario y contraseña", r.Html);
            Assert.Equal(HttpStatusCode.Redirect, n.Get("/usuarios/miPerfil").Estado);
        }

        [Fact]
        public void CerrarSesionTerminaLaSesionYVuelveAlFormulario()
        {
            Navegador n = Navegador.Administrador(sitio);
            Respuesta r = n.Get("/sesiones/cerrarSession");
            Assert.Equal("/", r.Destino);
            // After logout the root page shows the login form again, recognised by its nickName
            // input.
            Assert.Contains("name=\"nickName\"", n.Get(r.Destino).Html);
            Assert.StartsWith("/sesiones/Index?ReturnUrl=", n.Get("/usuarios/miPerfil").Destino);
        }

        [Fact]
        public void SinSesionConCookieDeFormulariosSessionTimeoutRedirigeACerrarSesion()
        {
            Navegador n = Navegador.Administrador(sitio);
            Navegador sinSesion = new Navegador(sitio);
            // Copies only the .MONOAUTH forms-authentication cookie into a browser that never had
            // a session cookie; a valid ticket with no session is treated as a timeout and sent to
            // cerrarSession.
            Cookie formularios = n.Cookies.GetCookies(new System.Uri(sitio.Base)).Cast<Cookie>().Single(c => c.Name == ".MONOAUTH");
            sinSesion.Cookies.Add(new System.Uri(sitio.Base), formularios);
            Respuesta r = sinSesion.Get("/usuarios/miPerfil");
            Assert.Equal("/sesiones/cerrarSession", r.Destino);
        }

        [Fact]
        public void PaginasEstaticasAbren()
        {
            Navegador n = new Navegador(sitio);
            Assert.Contains("Acerca de EVRIVIA", n.Get("/About").Html);
            Assert.Contains("<h2>Formatos</h2>", n.Get("/formatos").Html);
            Assert.Contains("<h2>Directorio</h2>", n.Get("/directorioDos").Html);
            // The 401 page returns this bare text with no layout, so the whole body equals it.
            Assert.Equal("acceso no autorizado", n.Get("/Error/Page401").Html);
        }

        [Fact]
        public void DescompresorComprimeLosArchivosDeUnaCarpetaYLosRecupera()
        {
            string carpeta = Path.Combine(Path.GetTempPath(), "descompresor-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(carpeta);
            File.WriteAllText(Path.Combine(carpeta, "revista.pdf"), "contenido de la revista");
            // Compress writes revista.pdf.gz next to the file; deleting the original proves that
            // Decompress recreates it by dropping the .gz extension.
            Descompresor.Compress(new DirectoryInfo(carpeta));
            File.Delete(Path.Combine(carpeta, "revista.pdf"));
            Descompresor.Decompress(new FileInfo(Path.Combine(carpeta, "revista.pdf.gz")));
            Assert.Equal("contenido de la revista", File.ReadAllText(Path.Combine(carpeta, "revista.pdf")));
            Directory.Delete(carpeta, true);
        }
    }
}
