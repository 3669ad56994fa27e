/*
 * Records the EF Core model as of the latest migration, so that adding a new migration can compare
 * the current SLibraryDbContext model against it. BuildModel declares one entity,
 * EtlLibraryStatistic, and maps it to the EtlLibraryStatistics table with a composite key.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using SERP.SLibrary.DB;

#nullable disable

namespace SERP.SLibrary.DB.Migrations
{
    [DbContext(typeof(SLibraryDbContext))]
    internal class SLibraryDbContextModelSnapshot : ModelSnapshot
    {
        protected override void BuildModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "6.0.14")
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            // Sets SQL Server identity generation, with seed 1 and increment 1, as the model-wide
            // default strategy for generated values.
            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder, 1L, 1);

            modelBuilder.Entity("SERP.SLibrary.Entities.EtlLibraryStatistic", b =>
                {
                    b.Property<int>("Month")
                        .HasColumnType("int");

                    b.Property<int>("Year")
                        .HasColumnType("int");

                    b.Property<Guid>("ApplicationId")
                        .HasColumnType("uniqueidentifier");

                    // BooksCount, BorrowedBooksCount and ReaderCount are stored as nvarchar(max)
                    // strings, unlike the int counters around them.
                    b.Property<string>("BooksCount")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int>("BooksDueWithin7Days")
                        .HasColumnType("int");

                    b.Property<string>("BorrowedBooksCount")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int>("BorrowedForDay")
                        .HasColumnType("int");

                    b.Property<string>("ReaderCount")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int>("RegisterIndividual")
                        .HasColumnType("int");

                    b.Property<int>("RegisterPendingBorrow")
                        .HasColumnType("int");

                    // Month and Year together form the key, so the table holds one row per month
                    // of a given year; ApplicationId is not part of the key.
                    b.HasKey("Month", "Year");

                    b.ToTable("EtlLibraryStatistics");
                });
#pragma warning restore 612, 618
        }
    }
}
