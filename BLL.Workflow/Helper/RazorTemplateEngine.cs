using System;
using System.Security.Cryptography;
using System.Text;
using RazorEngine;
using RazorEngine.Configuration;
using RazorEngine.Templating;

namespace BLL.Workflow.Helper
{
    public static class RazorTemplateEngine
    {
        private static readonly IRazorEngineService _razorEngine;

        static RazorTemplateEngine()
        {
            // The caching provider is given a no-op callback for invalidation, so compiled
            // templates stay in memory for the life of the process.
            _razorEngine = RazorEngineService.Create(new TemplateServiceConfiguration
            {
                CachingProvider = new DefaultCachingProvider(t => { })
            });
        }

        public static string RazorParse(string body, object model)
        {
            // A failure while compiling or running the template, including a null body, is
            // thrown to the caller.
            try
            {
                // Generar una clave única basada en el cuerpo del template
                string templateKey = GenerateTemplateKey(body);

                // Verificar si el template está en la caché
                if (!_razorEngine.IsTemplateCached(templateKey, null))
                {
                    // Compiles only on a cache miss, so identical bodies are compiled once and
                    // then reused by their hash key.
                    _razorEngine.Compile(body, templateKey);
                }

                // Runs without a model type, which means the model is bound dynamically.
                return _razorEngine.Run(templateKey, null, model);
            }
            catch (Exception)
            {
                throw;
            }
        }

        // Método para generar una clave única basada en el cuerpo del template
        private static string GenerateTemplateKey(string body)
        {
            // The key is the SHA-256 hash of the UTF-8 template text, written as 64 uppercase hex
            // characters with the dashes removed. Any change to the text gives a new key and
            // therefore a fresh compile.
            using (SHA256 sha256 = SHA256.Create())
            {
                var bytes = sha256.ComputeHash(Encoding.UTF8.GetBytes(body));
                return BitConverter.ToString(bytes).Replace("-", "");
            }
        }
    }
}
