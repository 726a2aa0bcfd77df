/*
 * EF Core repository for Cards keyed by Guid over ICreditCardDbContext, whose detail queries run
 * the base queryable through IncludeDetails.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;
using QuaviNia.XTime.CreditCard.EntityFrameworkCore;

namespace QuaviNia.XTime.CreditCard.Card;
public class CardsRepository : EfCoreRepository<ICreditCardDbContext, Cards, Guid>, ICardsRepository
{
    public CardsRepository(IDbContextProvider<ICreditCardDbContext> dbContextProvider)
        : base(dbContextProvider)
    {
    }

    public override async Task<IQueryable<Cards>> WithDetailsAsync()
    {
        // The queryable is awaited because the base class gets the DbContext asynchronously from
        // the injected provider.
        return (await GetQueryableAsync().ConfigureAwait(false)).IncludeDetails();
    }
}
