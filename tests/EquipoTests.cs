/*
 * Runs the team-management pages of the live site end to end. Each test seeds rows with direct SQL
 * through the shared Sitio fixture. It then drives the site with Navegador browsers: anonymous, a
 * regular user, or the administrator from Navegador.Administrador. Finally it checks redirects,
 * rendered HTML, the usuarios table and files on disk. Every class in the "Sitio" collection
 * shares one site and database, so rows inserted here persist into later tests, and each test uses
 * its own codes and nicknames.
 */
using System.Net;
using System.Text;
using Xunit;

namespace EVRIVIA.Tests
{
    /// <summary>
    /// Joining the "Sitio" collection hands this class the single shared Sitio, and xUnit runs that
    /// collection's tests one at a time.
    /// </summary>
    [Collection("Sitio")]
    public class EquipoTests
    {
        private readonly Sitio sitio;

        public EquipoTests(Sitio sitio)
        {
            this.sitio = sitio;
        }

        [Fact]
        public void EmpleadoNuevoSeSincronizaEntraConLaContrasenaPredeterminadaYSuNicknameSeResincroniza()
        {
            // Seeds an employee with no user account yet; the assertions below expect the sync to
            // build the nickname from Em_Nombre and Em_Apellido_Paterno.
            sitio.Sql("INSERT INTO Empleado (Em_Cve_Empleado, Em_Codigo_Alterno, Em_Nombre, Em_Apellido_Paterno, Gre_Cve_Grupo_Empleado, " +
                "De_Cve_Departamento_Empleado, Pe_Cve_Puesto_Empleado, Sc_Cve_Sucursal, Em_Fecha_Nacimiento, Em_Fecha_Ingreso) " +
                "VALUES ('E900', 'EMP900', 'Rosa', 'Mendez', 'G01', 'D02', 'P03', 'S01', '1990-01-01 00:00:00', '2020-01-01 00:00:00')");
            Navegador admin = Navegador.Administrador(sitio);
            string usuarios = sitio.Sql("SELECT count(*) FROM usuarios");
            // An anonymous request is redirected to login with a ReturnUrl, and the next line
            // confirms that the refused call created no users.
            Assert.StartsWith("/sesiones/Index?ReturnUrl=", new Navegador(sitio).Get("/talnoVex/Sincronizar_Usuarios").Destino);
            Assert.Equal(usuarios, sitio.Sql("SELECT count(*) FROM usuarios"));
            Assert.Equal("/talnoVex", admin.Get("/talnoVex/Sincronizar_Usuarios").Destino);
            // The new account gets the lowercase first name, a dot and the paternal surname, with
            // rolId 2 and estado 1; the existing EMP001 keeps its nickname.
            Assert.Equal("rosa.mendez|2|1", sitio.Sql("SELECT nickName || '|' || rolId || '|' || estado FROM usuarios WHERE codigo_Alterno = 'EMP900'"));
            Assert.Equal("ana.garcia", sitio.Sql("SELECT nickName FROM usuarios WHERE codigo_Alterno = 'EMP001'"));
            // A second sync must not duplicate rows: after both runs the table is exactly two rows
            // above the count taken before the first sync.
            admin.Get("/talnoVex/Sincronizar_Usuarios");
            Assert.Equal(int.Parse(usuarios) + 2, int.Parse(sitio.Sql("SELECT count(*) FROM usuarios")));

            string equipo = admin.Get("/talnoVex").Html;
            Assert.Contains("<td>rosa.mendez</td>", equipo);
            Assert.Contains("<td>Matriz</td>", equipo);
            Assert.Equal("/comunidadDIN", new Navegador(sitio).Entrar("rosa.mendez", "12345").Destino);

            sitio.Sql("UPDATE Empleado SET Em_Nombre = 'Rosa Maria' WHERE Em_Cve_Empleado = 'E900'");
            // Resync rebuilds nicknames from the current names: "Rosa Maria" loses its space and
            // becomes rosamaria.mendez, and 12345 still opens the renamed account.
            Assert.Equal("/talnoVex", admin.Get("/talnoVex/Resincronizar_Nicknames").Destino);
            Assert.Equal("rosamaria.mendez", sitio.Sql("SELECT nickName FROM usuarios WHERE codigo_Alterno = 'EMP900'"));
            Assert.Equal("/comunidadDIN", new Navegador(sitio).Entrar("rosamaria.mendez", "12345").Destino);
        }

        [Fact]
        public void RestablecerContrasenaPermiteEntrarConLaPredeterminada()
        {
            sitio.Sql("INSERT INTO usuarios (codigo_Alterno, nickName, password, rolId, estado) VALUES ('EXT01', 'externo', 'x', 2, 1)");
            string id = sitio.Sql("SELECT usuarioId FROM usuarios WHERE nickName = 'externo'");
            Navegador usuario = new Navegador(sitio);
            // This account is not an administrator, so the reset is refused with a login redirect
            // and the stored value 'x' stays as inserted.
            usuario.Entrar("luis.perez", "Usuario2026");
            Assert.StartsWith("/sesiones/Index?ReturnUrl=", usuario.Get("/talnoVex/restablecerPass?usuarioId=" + id).Destino);
            Assert.Equal("x", sitio.Sql("SELECT password FROM usuarios WHERE usuarioId = " + id));
            // The administrator's reset returns to /talnoVex and leaves a password that 12345 then
            // opens.
            Assert.Equal("/talnoVex", Navegador.Administrador(sitio).Get("/talnoVex/restablecerPass?usuarioId=" + id).Destino);
            Assert.Equal("/comunidadDIN", new Navegador(sitio).Entrar("externo", "12345").Destino);
        }

        [Fact]
        public void CambioDeContrasenaRechazaLaAnteriorIncorrectaYLasNuevasDistintas()
        {
            // The stored value is kept verbatim; the test logs in with 12345 and checks that this
            // exact value survives the rejected changes below.
            sitio.Sql("INSERT INTO usuarios (codigo_Alterno, nickName, password, rolId, estado) VALUES ('EXT02', 'cambia', 'HG1DRSRXhUE=', 2, 1)");
            string id = sitio.Sql("SELECT usuarioId FROM usuarios WHERE nickName = 'cambia'");
            Navegador n = new Navegador(sitio);
            n.Entrar("cambia", "12345");
            // A wrong passwordOld is refused, and the next post, with a correct old password but
            // two different new ones, must leave the stored value untouched too.
            Assert.Equal("/usuarios/miPerfil", n.Post("/usuarios/changePass", "/usuarios/miPerfil", "usuarioId", id, "passwordOld", "mala", "password", "Nueva1", "password2", "Nueva1").Destino);
            n.Post("/usuarios/changePass", "/usuarios/miPerfil", "usuarioId", id, "passwordOld", "12345", "password", "Nueva1", "password2", "Otra1");
            Assert.Equal("HG1DRSRXhUE=", sitio.Sql("SELECT password FROM usuarios WHERE usuarioId = " + id));
            n.Post("/usuarios/changePass", "/usuarios/miPerfil", "usuarioId", id, "passwordOld", "12345", "password", "Nueva1", "password2", "Nueva1");
            Assert.Equal("/comunidadDIN", new Navegador(sitio).Entrar("cambia", "Nueva1").Destino);
            // A failed login answers 200 with the form while success is a redirect, so 200 here
            // proves the old password stopped working.
            Assert.Equal(HttpStatusCode.OK, new Navegador(sitio).Entrar("cambia", "12345").Estado);
            n.Post("/usuarios/changePass", "/usuarios/miPerfil", "usuarioId", id, "passwordOld", "Nueva1", "password", "Año2026", "password2", "Año2026");
            // Non-ASCII passwords are compared exactly: "Aéo2026" differs from the stored
            // "Año2026" in one character and is refused.
            Assert.Equal(HttpStatusCode.OK, new Navegador(sitio).Entrar("cambia", "Aéo2026").Estado);
            Assert.Equal("/comunidadDIN", new Navegador(sitio).Entrar("cambia", "Año2026").Destino);
        }

        [Fact]
        public void PerfilMuestraLosDatosDelEquipoYGuardaLaImagen()
        {
            Navegador n = new Navegador(sitio);
            n.Entrar("luis.perez", "Usuario2026");
            string perfil = n.Get("/usuarios/miPerfil").Html;
            Assert.Contains("Luis Perez Soto", perfil);
            Assert.Contains("Matriz, Av. Reforma 100, Centro, 06000", perfil);
            // The "file:foto.png" pair uploads the bytes as part "file" named foto.png; the site
            // stores it as user id, underscore and original name, here 2_foto.png.
            Assert.Equal("/usuarios/miPerfil", n.Post("/usuarios/GuardarImagen", "/usuarios/miPerfil", "usuarioId", 2, "file:foto.png", Encoding.ASCII.GetBytes("luis")).Destino);
            Assert.True(sitio.Existe("assets/images/fotoPerfil/2_foto.png"));
            Assert.Contains("<img src=\"/assets/images/fotoPerfil/2_foto.png\"", n.Get("/usuarios/Details/2").Html);

            // Otro usuario con una imagen del mismo nombre no reemplaza la de Luis, y un archivo que no es imagen no se guarda.
            Navegador.Administrador(sitio).Post("/usuarios/GuardarImagen", "/usuarios/miPerfil", "usuarioId", 1, "file:foto.png", Encoding.ASCII.GetBytes("ana"));
            // The upload for user 1 must not overwrite user 2's file, whose body is still the four
            // bytes "luis".
            Assert.Equal("luis", new Navegador(sitio).Get("/assets/images/fotoPerfil/2_foto.png").Html);
            n.Post("/usuarios/GuardarImagen", "/usuarios/miPerfil", "usuarioId", 2, "file:curriculum.pdf", Encoding.ASCII.GetBytes("%PDF"));
            Assert.False(sitio.Existe("assets/images/fotoPerfil/2_curriculum.pdf") || sitio.Existe("assets/images/fotoPerfil/curriculum.pdf"));
            // The database keeps the app-relative path, with its leading ~, of the accepted image
            // and not of the rejected PDF.
            Assert.Equal("~/assets/images/fotoPerfil/2_foto.png", sitio.Sql("SELECT imagenPerfil FROM usuarios WHERE usuarioId = 2"));
        }

        [Fact]
        public void OrganigramaDibujaCadaPuestoBajoSuPadre()
        {
            // Adds a node under organigram id 3; the page must print it after the parent's text
            // with a nested <ul> between them.
            sitio.Sql("INSERT INTO organigrama (idOrganigrama, idPadreOrganigrama, Puesto, departamento) VALUES (90, 3, 'Reclutador', 'Recursos Humanos')");
            string html = new Navegador(sitio).Get("/organigramas/lista").Html;
            int padre = html.IndexOf("Gerente de Recursos Humanos"), hijo = html.IndexOf("Reclutador");
            Assert.True(padre > 0 && hijo > padre);
            Assert.Contains("<ul>", html.Substring(padre, hijo - padre));
            // Top-level order is checked as well: the director comes before the systems manager.
            Assert.True(html.IndexOf("Director General") < html.IndexOf("Gerente de Sistemas"));
        }
    }
}
