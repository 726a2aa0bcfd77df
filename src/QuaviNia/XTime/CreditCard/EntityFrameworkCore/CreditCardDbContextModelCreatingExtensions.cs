/*
 * Maps Cards and UserCards to tables named with CreditCardDbProperties.DbTablePrefix in its
 * DbSchema, then applies ABP's convention configuration to each.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Volo.Abp;
using Volo.Abp.EntityFrameworkCore.Modeling;
using QuaviNia.XTime.CreditCard.Card;

namespace QuaviNia.XTime.CreditCard.EntityFrameworkCore;

public static class CreditCardDbContextModelCreatingExtensions
{
    public static void ConfigureCreditCard(this ModelBuilder builder)
    {
        // A null builder throws here, before any entity is configured.
        Check.NotNull(builder, nameof(builder));

        builder.Entity<Cards>(b =>
        {
            b.ToTable(CreditCardDbProperties.DbTablePrefix + "Cards",
                CreditCardDbProperties.DbSchema);
            // ConfigureByConvention applies ABP's mappings for whatever ABP base interfaces the
            // entity implements.
            b.ConfigureByConvention();
        });

        builder.Entity<UserCards>(b =>
        {
            b.ToTable(CreditCardDbProperties.DbTablePrefix + "UserCards",
                CreditCardDbProperties.DbSchema,table=>table.HasComment("用户信用卡"));
            b.ConfigureByConvention();
        });
    }
}
