// Stand-in for Microsoft.EntityFrameworkCore.SqlServer's identity builder calls: on SQLite an identity is an autoincrement key.
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Microsoft.EntityFrameworkCore
{
    public static class SqlServerModelBuilderExtensions
    {
        /// <summary>SQLite's conventions already make integer keys autoincrement.</summary>
        public static ModelBuilder UseIdentityColumns(this ModelBuilder modelBuilder, long seed = 1, int increment = 1) => modelBuilder;
    }

    public static class SqlServerPropertyBuilderExtensions
    {
        public static PropertyBuilder UseIdentityColumn(this PropertyBuilder propertyBuilder, long seed = 1, int increment = 1)
            => propertyBuilder.ValueGeneratedOnAdd().UseAutoincrement();

        public static PropertyBuilder<TProperty> UseIdentityColumn<TProperty>(this PropertyBuilder<TProperty> propertyBuilder, long seed = 1, int increment = 1)
            => propertyBuilder.ValueGeneratedOnAdd().UseAutoincrement();
    }
}
