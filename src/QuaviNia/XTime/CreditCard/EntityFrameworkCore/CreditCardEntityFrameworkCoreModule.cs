/*
 * ABP module that registers CreditCardDbContext with dependency injection and binds Cards and
 * UserCards to their own repository classes. It loads after the domain, ABP EF Core and site EF
 * Core modules.
 */
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Modularity;
using QuaviNia.XTime.CreditCard.Card;
using QuaviNia.XTime.Site.EntityFrameworkCore;

namespace QuaviNia.XTime.CreditCard.EntityFrameworkCore;

[DependsOn(
    typeof(CreditCardDomainModule),
    typeof(AbpEntityFrameworkCoreModule),
    typeof(SiteEntityFrameworkCoreModule)
    )]
public class CreditCardEntityFrameworkCoreModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddAbpDbContext<CreditCardDbContext>(options =>
        {
            // These bindings send the repository for each entity to its own class, so
            // WithDetailsAsync calls go through IncludeDetails.
            options.AddRepository<Cards,CardsRepository>();
            options.AddRepository<UserCards,UserCardsRepository>();
        });
    }
}
