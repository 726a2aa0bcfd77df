/*
 * EF Core context for the credit card tables that takes its connection string by the name
 * "CreditCard" and builds its model from the credit card and site configuration extensions.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Data;
using Volo.Abp.EntityFrameworkCore;
using QuaviNia.XTime.CreditCard.Card;
using QuaviNia.XTime.Site.EntityFrameworkCore;

namespace QuaviNia.XTime.CreditCard.EntityFrameworkCore;

[ConnectionStringName("CreditCard")]
public class CreditCardDbContext : AbpDbContext<CreditCardDbContext>, ICreditCardDbContext
{
    public DbSet<Cards> Cards { get; set; }
    public DbSet<UserCards> UserCards { get; set; }

    public CreditCardDbContext(DbContextOptions<CreditCardDbContext> options) : base(options)
    {
    }

    protected override void OnModelCreating(ModelBuilder builder)
    {
        // The base call runs first, so ABP's own model setup is in place before this module's
        // mappings are added.
        base.OnModelCreating(builder);

        builder.ConfigureCreditCard();
        builder.ConfigureSite();
    }
}
