/*
 * Each test boots the application afresh through StartAsync on its own SQLite file, so no rows or
 * schema carry over between tests. The two repository tests share AssertStoresAndReads. The model
 * test inspects the create script that EF Core derives from the context's model.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Modularity;
using QuaviNia.XTime.CreditCard.Card;
using QuaviNia.XTime.CreditCard.EntityFrameworkCore;
using Xunit;

namespace QuaviNia.XTime.CreditCard.Tests;

[DependsOn(typeof(CreditCardEntityFrameworkCoreModule))]
public class CreditCardTestModule : AbpModule
{
}

public class CreditCardTests
{
    // Starts the application as the example does, on a fresh SQLite file.
    private static async Task<IServiceProvider> StartAsync()
    {
        // A new Guid-named file, so EnsureCreated starts from an empty database every time.
        var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
        // Configuration is built inside CreateAsync, which reads this variable as
        // ConnectionStrings:CreditCard, so it must be set before that call.
        Environment.SetEnvironmentVariable("ConnectionStrings__CreditCard", "Data Source=" + file);
        var application = await AbpApplicationFactory.CreateAsync<CreditCardTestModule>();
        await application.InitializeAsync();
        var services = application.ServiceProvider.CreateScope().ServiceProvider;
        services.GetRequiredService<CreditCardDbContext>().Database.EnsureCreated();
        return services;
    }

    private static async Task AssertStoresAndReads<TEntity>(IRepository<TEntity, Guid> repository,
        Func<Guid, TEntity> create) where TEntity : class, IEntity<Guid>
    {
        var ids = new[] { Guid.NewGuid(), Guid.NewGuid() };
        foreach (var id in ids)
        {
            await repository.InsertAsync(create(id));
        }

        // Both sides are sorted, so rows may come back in any order; ids inserted as b, a and read
        // as a, b still match.
        Assert.Equal(ids.Order(), (await repository.WithDetailsAsync()).Select(e => e.Id).ToList().Order());
    }

    [Fact]
    public async Task Cards_are_stored_and_read_through_CardsRepository()
    {
        var repository = (await StartAsync()).GetRequiredService<ICardsRepository>();
        // IsType demands the exact class, so a generic repository resolved here would fail.
        Assert.IsType<CardsRepository>(repository);
        await AssertStoresAndReads(repository, id => new Cards(id));
    }

    [Fact]
    public async Task UserCards_are_stored_and_read_through_UserCardsRepository()
    {
        var repository = (await StartAsync()).GetRequiredService<IUserCardsRepository>();
        Assert.IsType<UserCardsRepository>(repository);
        await AssertStoresAndReads(repository, id => new UserCards(id));
    }

    [Fact]
    public async Task Model_holds_the_module_and_site_tables_and_refuses_a_null_builder()
    {
        var script = (await StartAsync()).GetRequiredService<CreditCardDbContext>().Database.GenerateCreateScript();
        // The expected names put the default DbTablePrefix, CreditCard, before the entity name.
        Assert.Contains("\"CreditCardCards\"", script);
        // Needs a -- comment line straight after the UserCards table's opening parenthesis, with
        // only whitespace between them.
        Assert.Matches("\"CreditCardUserCards\" \\(\\s*-- 用户信用卡", script);
        Assert.Contains("\"Sites\"", script);
        Assert.Throws<ArgumentNullException>(() => ((ModelBuilder)null).ConfigureCreditCard());
    }
}
