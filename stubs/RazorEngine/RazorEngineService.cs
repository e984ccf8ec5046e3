// Stand-in for RazorEngine (not served): the members RazorTemplateEngine.cs calls. Compiling, caching and
// rendering are handed to RazorLight; a template is compiled once under its name and run with a dynamic model.
using System;
using System.Reflection;
using System.Text.Encodings.Web;
using System.Text.Unicode;
using RazorEngine.Configuration;
using RazorEngine.Templating;
using RazorLight;

namespace RazorEngine.Configuration
{
    public class TemplateServiceConfiguration
    {
        public ICachingProvider CachingProvider { get; set; }
    }
}

namespace RazorEngine.Templating
{
    /// <summary>Where compiled templates are kept.</summary>
    public interface ICachingProvider
    {
    }

    /// <summary>Keeps compiled templates in memory for the life of the process.</summary>
    public class DefaultCachingProvider : ICachingProvider
    {
        /// <param name="registerForCleanup">Told of files to delete when the cache goes; this cache writes none.</param>
        public DefaultCachingProvider(Action<string> registerForCleanup)
        {
        }

        internal RazorLight.Caching.MemoryCachingProvider Templates { get; } = new RazorLight.Caching.MemoryCachingProvider();
    }

    public interface IRazorEngineService
    {
    }

    public static class RazorEngineServiceExtensions
    {
        private static readonly HtmlEncoder Encoder = HtmlEncoder.Create(UnicodeRanges.All);

        private static RazorLightEngine Engine(IRazorEngineService service) => ((RazorLightEngineService)service).Engine;

        public static bool IsTemplateCached(this IRazorEngineService service, string name, Type modelType)
        {
            return Engine(service).Handler.Cache.Contains(name);
        }

        /// <summary>Compiles the template and keeps it under its name; a template that does not compile throws.</summary>
        public static void Compile(this IRazorEngineService service, string templateSource, string name, Type modelType = null)
        {
            var engine = Engine(service);
            engine.Options.DynamicTemplates[name] = templateSource;
            engine.CompileTemplateAsync(name).GetAwaiter().GetResult();
        }

        /// <summary>Runs the template kept under the name with the model, which the template reads dynamically.</summary>
        public static string Run(this IRazorEngineService service, string name, Type modelType = null, object model = null)
        {
            var engine = Engine(service);
            var cached = engine.Handler.Cache.RetrieveTemplate(name);
            var template = cached.Success ? cached.Template.TemplatePageFactory() : engine.CompileTemplateAsync(name).GetAwaiter().GetResult();
            // As RazorEngine does, letters outside Basic Latin (Arabic among them) stay as they are; markup is still encoded.
            ((TemplatePageBase)template).HtmlEncoder = Encoder;
            return engine.RenderTemplateAsync(template, model).GetAwaiter().GetResult();
        }
    }

    internal class RazorLightEngineService : IRazorEngineService
    {
        internal RazorLightEngineService(TemplateServiceConfiguration configuration)
        {
            var caching = configuration.CachingProvider as DefaultCachingProvider ?? new DefaultCachingProvider(t => { });
            Engine = new RazorLightEngineBuilder()
                .UseNoProject()
                .UseCachingProvider(caching.Templates)
                .SetOperatingAssembly(Assembly.GetEntryAssembly() ?? typeof(RazorLightEngineService).Assembly)
                .Build();
        }

        internal RazorLightEngine Engine { get; }
    }
}

namespace RazorEngine
{
    public static class RazorEngineService
    {
        public static IRazorEngineService Create(TemplateServiceConfiguration configuration)
        {
            return new RazorLightEngineService(configuration);
        }
    }
}
