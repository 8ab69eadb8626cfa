/*
 * Checks that configuration sections bind into CacheConfiguracion and
 * ConnectionStringsConfiguracion, and that data annotations on them and on WhatsappTemplate reject
 * empty or overlong values. Each theory lists its expected failing member names as trailing
 * params, which stay empty for a valid object.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Microsoft.Extensions.Configuration;
using Valvidor.Notificaciones.Domain.Configuracion;
using Xunit;

namespace Valvidor.Notificaciones.Domain.Tests
{
    public class ValidacionTests
    {
        /// <summary>
        /// The in-memory source is added after appsettings.json, so its single key overrides the
        /// file's value. The section's other properties still bind from the file or from type
        /// defaults.
        /// </summary>
        private static T Enlazar<T>(string seccion, string clave, string? valor) =>
            new ConfigurationBuilder().AddJsonFile("appsettings.json").AddInMemoryCollection(
                new Dictionary<string, string?> { [$"{seccion}:{clave}"] = valor }).Build().GetSection(seccion).Get<T>()!;

        /// <summary>
        /// Returns the member names of failed rules instead of their messages, so tests compare
        /// which properties failed, in order. The bool result is ignored because an empty list
        /// already means the object is valid.
        /// </summary>
        private static List<string> Errores(object objeto)
        {
            var errores = new List<ValidationResult>();
            Validator.TryValidateObject(objeto, new ValidationContext(objeto), errores, true);
            return errores.SelectMany(e => e.MemberNames).ToList();
        }

        [Theory]
        [InlineData("parametros")]
        [InlineData(null, "KeyParametrosAplicacion")]
        [InlineData("", "KeyParametrosAplicacion")]
        public void CacheSeEnlazaYValida(string? clave, params string[] errores)
        {
            var cache = Enlazar<CacheConfiguracion>("Cache", "KeyParametrosAplicacion", clave);
            Assert.Equal((clave, 30), (cache.KeyParametrosAplicacion, cache.MinutosExpiracionCache));
            Assert.Equal(errores, Errores(cache));
        }

        [Theory]
        [InlineData("avisos")]
        [InlineData(null, "MongoDataBaseName")]
        [InlineData("", "MongoDataBaseName")]
        public void ConexionSeEnlazaYValida(string? nombre, params string[] errores)
        {
            var conexion = Enlazar<ConnectionStringsConfiguracion>("ConnectionStrings", "MongoDataBaseName", nombre);
            Assert.Equal((0.015, 5, true, "datos"), (conexion.LocalThreshold, conexion.MinConnectionPoolSize, conexion.RetryReads, conexion.MongoDirectory));
            Assert.Equal(errores, Errores(conexion));
        }

        /// <summary>
        /// Boundary lengths: a TemplateId of 10 characters passes and 11 fails, while Nombre and
        /// Descripcion accept 255 and reject 256. Each row breaks exactly one limit.
        /// </summary>
        [Theory]
        [InlineData(10, 255, 255)]
        [InlineData(11, 255, 255, "TemplateId")]
        [InlineData(10, 256, 255, "Nombre")]
        [InlineData(10, 255, 256, "Descripcion")]
        public void PlantillaSeValida(int id, int nombre, int descripcion, params string[] errores)
        {
            var plantilla = new WhatsappTemplate(new string('i', id), new string('n', nombre), new string('d', descripcion));
            Assert.Equal(errores, Errores(plantilla));
        }

        [Fact]
        public void PlantillaGuardaYComparaSusValores()
        {
            var plantilla = new WhatsappTemplate("a", "b", "c");
            Assert.Equal(("a", "b", "c"), (plantilla.TemplateId, plantilla.Nombre, plantilla.Descripcion));
            // Two separately built templates with the same three values must compare equal, so
            // equality goes by value, not reference.
            Assert.Equal(new WhatsappTemplate("a", "b", "c"), plantilla);
            Assert.NotEqual(new WhatsappTemplate("a", "b", "x"), plantilla);
        }
    }
}
