/*
 * Boots the ABP application on the CreditCard EF Core module and creates the schema. It then
 * inserts one Cards and one UserCards aggregate through their repositories, and prints each
 * repository's class name with the ids it reads back.
 */
using System;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Modularity;
using QuaviNia.XTime.CreditCard.Card;
using QuaviNia.XTime.CreditCard.EntityFrameworkCore;

// The connection string "CreditCard" comes from the configuration: ConnectionStrings__CreditCard.
using var application = await AbpApplicationFactory.CreateAsync<ExampleModule>();
await application.InitializeAsync();
var services = application.ServiceProvider.CreateScope().ServiceProvider;
// EnsureCreated builds the tables from the model only when the database does not exist yet; an
// existing database is left as it is.
services.GetRequiredService<CreditCardDbContext>().Database.EnsureCreated();

var cards = services.GetRequiredService<ICardsRepository>();
await cards.InsertAsync(new Cards(Guid.NewGuid()));
Console.WriteLine($"{cards.GetType().Name}: {string.Join(", ", (await cards.WithDetailsAsync()).Select(c => c.Id))}");

var userCards = services.GetRequiredService<IUserCardsRepository>();
await userCards.InsertAsync(new UserCards(Guid.NewGuid()));
Console.WriteLine($"{userCards.GetType().Name}: {string.Join(", ", (await userCards.WithDetailsAsync()).Select(c => c.Id))}");

[DependsOn(typeof(CreditCardEntityFrameworkCoreModule))]
public class ExampleModule : AbpModule
{
}
