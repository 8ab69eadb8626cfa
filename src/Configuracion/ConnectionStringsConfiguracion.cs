/*
 * Holds MongoDB connection settings: connection string, database name, timeouts, pool sizes,
 * heartbeat and retry flags, key vault fields and an optional certificate. Every property except
 * the two certificate ones carries both [Required] and the required modifier, so object
 * initializers must set them.
 */
using System.ComponentModel.DataAnnotations;

namespace Valvidor.Notificaciones.Domain.Configuracion
{
    public class ConnectionStringsConfiguracion
    {
        [Required]
        public required string MongoConnectionString { get; set; }

        [Required]
        public required string MongoDataBaseName { get; set; }

        /// <summary>
        /// [Required] rejects only null, so on doubles, ints and bools such as this one it accepts
        /// any value, including 0 or false.
        /// </summary>
        [Required]
        public required double ConnectTimeout { get; set; }

        [Required]
        public required double SocketTimeout { get; set; }

        [Required]
        public required int MaxConnectionPoolSize { get; set; }

        [Required]
        public required int MinConnectionPoolSize { get; set; }

        [Required]
        public required double WaitQueueTimeout { get; set; }

        [Required]
        public required double ServerSelectionTimeout { get; set; }

        [Required]
        public required double HeartbeatInterval { get; set; }

        [Required]
        public required double HeartbeatTimeout { get; set; }

        [Required]
        public required double LocalThreshold { get; set; }

        [Required]
        public required bool RetryReads { get; set; }

        [Required]
        public required bool RetryWrites { get; set; }

        [Required]
        public required string MongoKeyVaultName { get; set; }

        [Required]
        public required string MongoKeyVaultPass { get; set; }

        [Required]
        public required string MongoDirectory { get; set; }

        /// <summary>
        /// Without [Required], this path and the password below may stay null.
        /// </summary>
        public string? MongoAuthenticationCertificatePath { get; set; }

        public string? MongoAuthenticationCertificatePassword { get; set; }
    }
}
