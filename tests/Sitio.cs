/*
 * Sets up the test harness. Sitio copies src/ into a fresh temporary root, starts the site on two
 * free ports through start.sh, and stops and deletes it on Dispose; ColeccionSitio makes xUnit
 * build one Sitio for all classes in the "Sitio" collection. Navegador acts as a browser against
 * Sitio.Base with its own cookies and no automatic redirects, and Respuesta hands back status,
 * Location and decoded body. Sql and Existe let tests read and change the copied database and
 * files directly.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Xunit;

namespace EVRIVIA.Tests
{
    /// <summary>
    /// Arranca el sitio con start.sh, como el README, sobre una copia de src/ con una base de datos nueva.
    /// </summary>
    public class Sitio : IDisposable
    {
        /// <summary>
        /// Resolved four directories above the test assembly's base directory; start.sh and src/
        /// are looked up under it.
        /// </summary>
        public static readonly string Repo = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
        public readonly string Raiz = Path.Combine(Path.GetTempPath(), "evrivia-" + Guid.NewGuid().ToString("N"));
        public readonly string Base;

        public Sitio()
        {
            // .db files and obj folders are skipped, so the copy carries no database file from the
            // repository.
            Copiar(Path.Combine(Repo, "src"), Raiz);
            // Both ports come from PuertoLibre; Base uses the first, and the second is handed to
            // start.sh as PUERTO_FCGI.
            int puerto = PuertoLibre(), puertoFcgi = PuertoLibre();
            Base = "http://127.0.0.1:" + puerto;
            string salida = Ejecutar(Path.Combine(Repo, "start.sh"), "", "RAIZ=" + Raiz, "ESTADO=" + Raiz + "/.run", "COMPILAR=0",
                "PUERTO=" + puerto, "PUERTO_FCGI=" + puertoFcgi);
            // The fixture counts start.sh printing the Base address as proof that the site is up,
            // and fails otherwise.
            Assert.Contains(Base, salida);
        }

        private static void Copiar(string origen, string destino)
        {
            Directory.CreateDirectory(destino);
            foreach (string archivo in Directory.GetFiles(origen).Where(a => !a.EndsWith(".db")))
                File.Copy(archivo, Path.Combine(destino, Path.GetFileName(archivo)));
            foreach (string carpeta in Directory.GetDirectories(origen).Where(c => Path.GetFileName(c) != "obj"))
                Copiar(carpeta, Path.Combine(destino, Path.GetFileName(carpeta)));
        }

        private static int PuertoLibre()
        {
            // Port 0 makes the OS pick an unused port, which is read back and released before
            // returning.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int puerto = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return puerto;
        }

        public static string Ejecutar(string programa, string argumentos, params string[] entorno)
        {
            ProcessStartInfo inicio = new ProcessStartInfo(programa, argumentos) { UseShellExecute = false, RedirectStandardOutput = true };
            foreach (string e in entorno)
                inicio.EnvironmentVariables[e.Substring(0, e.IndexOf('='))] = e.Substring(e.IndexOf('=') + 1);
            using (Process p = Process.Start(inicio))
            {
                // Standard output is read to the end before waiting, so a full pipe cannot stall
                // the child; standard error is not captured.
                string salida = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return salida;
            }
        }

        /// <summary>Consulta la base de datos del sitio con el cliente sqlite3.</summary>
        public string Sql(string sql)
        {
            // The path and query are wrapped in double quotes, with inner quotes
            // backslash-escaped; the trimmed output is text, so counts come back as strings and
            // tests join columns with || into one value.
            return Ejecutar("sqlite3", "\"" + Path.Combine(Raiz, "App_Data/evrivia.db") + "\" \"" + sql.Replace("\"", "\\\"") + "\"").Trim();
        }

        public bool Existe(string rutaVirtual)
        {
            // A leading ~ and / are stripped, so "~/assets/a.png" and "assets/a.png" map to the
            // same file under Raiz.
            return File.Exists(Path.Combine(Raiz, rutaVirtual.TrimStart('~', '/')));
        }

        public void Dispose()
        {
            // Stop receives the same RAIZ and ESTADO as the start did, and the whole copy is
            // deleted afterwards.
            Ejecutar(Path.Combine(Repo, "start.sh"), "stop", "RAIZ=" + Raiz, "ESTADO=" + Raiz + "/.run");
            Directory.Delete(Raiz, true);
        }
    }

    [CollectionDefinition("Sitio")]
    public class ColeccionSitio : ICollectionFixture<Sitio> { }

    public class Respuesta
    {
        public HttpStatusCode Estado;
        public string Destino;
        public string Html;
    }

    /// <summary>Un navegador: guarda cookies y envía los formularios con su token antifalsificación.</summary>
    public class Navegador
    {
        private readonly Sitio sitio;
        public readonly CookieContainer Cookies = new CookieContainer();
        private readonly HttpClient cliente;

        public Navegador(Sitio sitio)
        {
            this.sitio = sitio;
            // Redirects are not followed, so tests can see the 302 and its Location; the cookie
            // container is public so that one browser's cookies can be copied to another.
            cliente = new HttpClient(new HttpClientHandler { CookieContainer = Cookies, AllowAutoRedirect = false });
        }

        private static Respuesta Leer(HttpResponseMessage r)
        {
            return new Respuesta
            {
                Estado = r.StatusCode,
                Destino = r.Headers.Location == null ? null : r.Headers.Location.OriginalString,
                Html = WebUtility.HtmlDecode(r.Content.ReadAsStringAsync().Result)
            };
        }

        public Respuesta Get(string ruta)
        {
            return Leer(cliente.GetAsync(sitio.Base + ruta).Result);
        }

        /// <summary>
        /// Abre la página del formulario, toma su token y envía los campos; un valor byte[] es un archivo y su
        /// nombre de campo va como "campo:archivo.ext".
        /// </summary>
        public Respuesta Post(string ruta, string paginaFormulario, params object[] campos)
        {
            // The form page is fetched first, with the same cookies, to get its anti-forgery
            // token; the regex needs name, type and value in that order, and with no match the
            // post goes without a token.
            Match token = Regex.Match(Get(paginaFormulario).Html, "name=\"__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]*)\"");
            MultipartFormDataContent datos = new MultipartFormDataContent();
            if (token.Success) datos.Add(new StringContent(token.Groups[1].Value), "__RequestVerificationToken");
            // campos holds name/value pairs, so it must have an even length.
            for (int i = 0; i < campos.Length; i += 2)
            {
                string nombre = (string)campos[i];
                byte[] archivo = campos[i + 1] as byte[];
                if (archivo != null)
                {
                    ByteArrayContent contenido = new ByteArrayContent(archivo);
                    contenido.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
                    // For "file:foto.png" the part name is "file" and the file name is "foto.png",
                    // both quoted.
                    datos.Add(contenido, "\"" + nombre.Substring(0, nombre.IndexOf(':')) + "\"", "\"" + nombre.Substring(nombre.IndexOf(':') + 1) + "\"");
                }
                else datos.Add(new StringContent(Convert.ToString(campos[i + 1])), "\"" + nombre + "\"");
            }
            return Leer(cliente.PostAsync(sitio.Base + ruta, datos).Result);
        }

        public Respuesta Entrar(string nickName, string password)
        {
            return Post("/sesiones/Index", "/sesiones/Index", "nickName", nickName, "password", password);
        }

        public static Navegador Administrador(Sitio sitio)
        {
            Navegador n = new Navegador(sitio);
            n.Entrar("ana.garcia", "Admin2026");
            return n;
        }
    }
}
