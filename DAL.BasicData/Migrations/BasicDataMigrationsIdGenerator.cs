using System.Text.RegularExpressions;
using Microsoft.EntityFrameworkCore.Migrations.Internal;

#pragma warning disable EF1001
namespace DAL.BasicData.Migrations
{
    /// <summary>
    /// Reads the ids of this history, whose earlier steps carry a 15-digit timestamp and the later ones 14, so
    /// each step can be named in an update or a script; the ids stay as the databases have recorded them.
    /// </summary>
    public class BasicDataMigrationsIdGenerator : MigrationsIdGenerator
    {
        public override string GetName(string id) => id.Substring(id.IndexOf('_') + 1);

        public override bool IsValidId(string value) => Regex.IsMatch(value, "^[0-9]{14,15}_.+$");
    }
}
