/*
 * An EF Core context whose only set is EtlLibraryStatistics; its provider and connection come from
 * the options the caller passes in.
 */
using Microsoft.EntityFrameworkCore;
using SERP.SLibrary.Entities;

namespace SERP.SLibrary.DB;

public class SLibraryDbContext : DbContext
{
    public SLibraryDbContext(DbContextOptions<SLibraryDbContext> options) : base(options)
    { 
    }

    #region --- DW Libs ---
    public DbSet<EtlLibraryStatistic> EtlLibraryStatistics { get; set; }
    #endregion


    #region Configure Database

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // Configures the Month and Year key in code, the same key the migration snapshot records.
        modelBuilder.Entity<EtlLibraryStatistic>().HasKey(p => new { p.Month, p.Year });

        base.OnModelCreating(modelBuilder);
    }
    #endregion
}
