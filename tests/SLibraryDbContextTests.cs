/*
 * Tests the library's database context in two ways: rows saved through one context are read back
 * and key-checked through fresh contexts over a temporary SQLite file, and the migration snapshot
 * is compared with the current model.
 */
using System.IO;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using SERP.SLibrary.Entities;
using Xunit;

namespace SERP.SLibrary.DB.Tests;

public class SLibraryDbContextTests
{
    /// <summary>
    /// Every context built from one builder shares its options, so each opens the same database
    /// file.
    /// </summary>
    private static SLibraryDbContext Open(DbContextOptionsBuilder<SLibraryDbContext> builder) => new(builder.Options);

    [Fact]
    public void StoresOneRowPerMonthAndYear()
    {
        var file = Path.GetTempFileName();
        var builder = new DbContextOptionsBuilder<SLibraryDbContext>().UseSqlite($"Data Source={file}");
        using (var context = Open(builder))
        {
            context.Database.EnsureCreated();
            context.EtlLibraryStatistics.AddRange(
                new EtlLibraryStatistic { Month = 11, Year = 2026, BooksCount = "1200", ReaderCount = "85" },
                new EtlLibraryStatistic { Month = 12, Year = 2026, BooksCount = "1250", ReaderCount = "90" });
            context.SaveChanges();
        }
        // A new context makes Find query the file instead of returning entities the first context
        // still tracks.
        using (var context = Open(builder))
        {
            Assert.Equal("1200", context.EtlLibraryStatistics.Find(11, 2026).BooksCount);
            Assert.Equal("90", context.EtlLibraryStatistics.Find(12, 2026).ReaderCount);
        }
        using (var context = Open(builder))
        {
            // Month 11 of 2026 already exists, so inserting it again must fail on save.
            context.EtlLibraryStatistics.Add(new EtlLibraryStatistic { Month = 11, Year = 2026 });
            Assert.Throws<DbUpdateException>(() => context.SaveChanges());
        }
    }

    [Fact]
    public void SnapshotMatchesTheModel()
    {
        using var context = Open(new DbContextOptionsBuilder<SLibraryDbContext>().UseSqlServer("Server=unused"));
        var snapshot = context.GetService<IMigrationsAssembly>().ModelSnapshot.Model;
        // The raw snapshot must be finalized and runtime-initialized before its relational model
        // can be built and compared.
        snapshot = context.GetService<IModelRuntimeInitializer>().Initialize(((IMutableModel)snapshot).FinalizeModel());
        var model = context.GetService<IDesignTimeModel>().Model;
        Assert.False(context.GetService<IMigrationsModelDiffer>().HasDifferences(
            snapshot.GetRelationalModel(), model.GetRelationalModel()));
    }
}
