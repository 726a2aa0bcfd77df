// Stands in for ABP's Volo.Abp.Data, Volo.Abp.Ddd.Domain, Volo.Abp.EntityFrameworkCore and the host's
// database provider (SQLite here), which no registry here serves.
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Data;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Modularity;

namespace Volo.Abp.Data
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
    public class ConnectionStringNameAttribute(string name) : Attribute
    {
        public string Name { get; } = name;
    }
}

namespace Volo.Abp.Domain.Entities
{
    public interface IEntity<TKey>
    {
        TKey Id { get; }
    }

    /// <summary>
    /// Unlike ABP's, this stub has no extra properties or domain events.
    /// </summary>
    public abstract class AggregateRoot<TKey> : IEntity<TKey>
    {
        public virtual TKey Id { get; protected set; }

        public virtual string ConcurrencyStamp { get; set; } = Guid.NewGuid().ToString("N");

        protected AggregateRoot()
        {
        }

        protected AggregateRoot(TKey id)
        {
            Id = id;
        }
    }
}

namespace Volo.Abp.Domain.Repositories
{
    public interface IRepository<TEntity, TKey> where TEntity : class, IEntity<TKey>
    {
        Task<TEntity> InsertAsync(TEntity entity);

        Task<IQueryable<TEntity>> GetQueryableAsync();

        Task<IQueryable<TEntity>> WithDetailsAsync();
    }
}

namespace Volo.Abp.EntityFrameworkCore
{
    public interface IEfCoreDbContext
    {
        DbSet<TEntity> Set<TEntity>() where TEntity : class;

        Task<int> SaveChangesAsync(CancellationToken cancellationToken = default);
    }

    public abstract class AbpDbContext<TDbContext> : DbContext, IEfCoreDbContext where TDbContext : DbContext
    {
        protected AbpDbContext(DbContextOptions<TDbContext> options) : base(options)
        {
        }
    }

    public interface IDbContextProvider<TDbContext> where TDbContext : IEfCoreDbContext
    {
        Task<TDbContext> GetDbContextAsync();
    }

    public class DbContextProvider<TDbContext>(TDbContext dbContext) : IDbContextProvider<TDbContext>
        where TDbContext : IEfCoreDbContext
    {
        /// <summary>
        /// Returns the injected context, unlike ABP, which resolves it through the current unit of
        /// work.
        /// </summary>
        public Task<TDbContext> GetDbContextAsync() => Task.FromResult(dbContext);
    }

    public class AbpEntityFrameworkCoreModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddTransient(typeof(IDbContextProvider<>), typeof(DbContextProvider<>));
        }
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class AbpEfCoreServiceCollectionExtensions
    {
        // SQLite on the connection string that [ConnectionStringName] names; the same context under its interfaces.
        public static void AddAbpDbContext<TDbContext>(this IServiceCollection services,
            Action<IServiceCollection> optionsBuilder) where TDbContext : AbpDbContext<TDbContext>
        {
            var name = typeof(TDbContext).GetCustomAttribute<ConnectionStringNameAttribute>().Name;
            // SQLite is fixed here, while ABP leaves the provider to AbpDbContextOptions.
            services.AddDbContext<TDbContext>((provider, options) =>
                options.UseSqlite(provider.GetRequiredService<IConfiguration>().GetConnectionString(name)));
            foreach (var type in typeof(TDbContext).GetInterfaces()
                         .Where(i => i != typeof(IEfCoreDbContext) && typeof(IEfCoreDbContext).IsAssignableFrom(i)))
            {
                services.AddScoped(type, provider => provider.GetRequiredService<TDbContext>());
            }

            optionsBuilder(services);
        }

        public static void AddRepository<TEntity, TRepository>(this IServiceCollection services)
        {
            foreach (var type in typeof(TRepository).GetInterfaces())
            {
                services.AddTransient(type, typeof(TRepository));
            }
        }
    }
}

namespace Volo.Abp.EntityFrameworkCore.Modeling
{
    public static class AbpEntityTypeBuilderExtensions
    {
        /// <summary>
        /// Only marks ConcurrencyStamp as a concurrency token, while ABP's also maps extra
        /// properties and audit members.
        /// </summary>
        public static void ConfigureByConvention(this EntityTypeBuilder b)
        {
            if (b.Metadata.FindProperty("ConcurrencyStamp") is { } stamp)
            {
                stamp.IsConcurrencyToken = true;
            }
        }
    }
}

namespace Volo.Abp.Domain.Repositories.EntityFrameworkCore
{
    public class EfCoreRepository<TDbContext, TEntity, TKey>(IDbContextProvider<TDbContext> dbContextProvider)
        : IRepository<TEntity, TKey>
        where TDbContext : IEfCoreDbContext
        where TEntity : class, IEntity<TKey>
    {
        public virtual async Task<TEntity> InsertAsync(TEntity entity)
        {
            var dbContext = await dbContextProvider.GetDbContextAsync();
            dbContext.Set<TEntity>().Add(entity);
            // Saves on every insert, whereas ABP's InsertAsync saves only with autoSave or when
            // the unit of work completes.
            await dbContext.SaveChangesAsync();
            return entity;
        }

        public virtual async Task<IQueryable<TEntity>> GetQueryableAsync() =>
            (await dbContextProvider.GetDbContextAsync()).Set<TEntity>();

        public virtual Task<IQueryable<TEntity>> WithDetailsAsync() => GetQueryableAsync();
    }
}
