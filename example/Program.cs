/*
 * Reads the JSON settings file named by args[0] and binds its Cache, ConnectionStrings and
 * per-child WhatsappTemplates sections into domain objects. Each object is then validated and
 * printed as JSON when valid, or as one line per error otherwise.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Text.Json;
using Microsoft.Extensions.Configuration;
using Valvidor.Notificaciones.Domain;
using Valvidor.Notificaciones.Domain.Configuracion;

var configuracion = new ConfigurationBuilder().AddJsonFile(Path.GetFullPath(args[0])).Build();
var objetos = new List<object>
{
    configuracion.GetSection("Cache").Get<CacheConfiguracion>()!,
    configuracion.GetSection("ConnectionStrings").Get<ConnectionStringsConfiguracion>()!
};
foreach (var plantilla in configuracion.GetSection("WhatsappTemplates").GetChildren())
{
    objetos.Add(new WhatsappTemplate(plantilla["TemplateId"]!, plantilla["Nombre"]!, plantilla["Descripcion"]!));
}

foreach (var objeto in objetos)
{
    var errores = new List<ValidationResult>();
    // Passing true checks every validation attribute, not just Required. A valid object leaves the
    // list empty, so the ForEach below prints nothing for it.
    if (Validator.TryValidateObject(objeto, new ValidationContext(objeto), errores, true))
    {
        Console.WriteLine($"{objeto.GetType().Name}: {JsonSerializer.Serialize(objeto)}");
    }
    errores.ForEach(error => Console.WriteLine($"{objeto.GetType().Name} rechazado: {error.ErrorMessage}"));
}
