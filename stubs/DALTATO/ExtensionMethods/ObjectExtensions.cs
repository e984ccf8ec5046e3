// Stand-in for the maker's ExtensionMethods: copies same-named members between objects.
using System.Linq;
using System.Reflection;

namespace ExtensionMethods
{
    public static class ObjectExtensions
    {
        /// <summary>Copies every public field and property of source whose name and type the target also has.</summary>
        public static void CopyTo(this object source, object target)
        {
            const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance;
            var targetType = target.GetType();
            foreach (var field in source.GetType().GetFields(flags))
            {
                var member = targetType.GetField(field.Name, flags);
                if (member != null && member.FieldType.IsAssignableFrom(field.FieldType)) member.SetValue(target, field.GetValue(source));
                var property = targetType.GetProperty(field.Name, flags);
                if (property != null && property.CanWrite && property.PropertyType.IsAssignableFrom(field.FieldType)) property.SetValue(target, field.GetValue(source));
            }
            foreach (var property in source.GetType().GetProperties(flags).Where(p => p.CanRead && p.GetIndexParameters().Length == 0))
            {
                var member = targetType.GetProperty(property.Name, flags);
                if (member != null && member.CanWrite && member.PropertyType.IsAssignableFrom(property.PropertyType)) member.SetValue(target, property.GetValue(source));
                var field = targetType.GetField(property.Name, flags);
                if (field != null && field.FieldType.IsAssignableFrom(property.PropertyType)) field.SetValue(target, property.GetValue(source));
            }
        }
    }
}
