/*
 * Adds the Sites entity to an EF Core model under the fixed, unprefixed table name Sites, then
 * applies conventional configuration. A null builder throws ArgumentNullException first.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp;
using Volo.Abp.EntityFrameworkCore.Modeling;

namespace QuaviNia.XTime.Site.EntityFrameworkCore;

public static class SiteDbContextModelCreatingExtensions
{
    public static void ConfigureSite(this ModelBuilder builder)
    {
        Check.NotNull(builder, nameof(builder));

        builder.Entity<Sites>(b =>
        {
            b.ToTable("Sites");
            b.ConfigureByConvention();
        });
    }
}
