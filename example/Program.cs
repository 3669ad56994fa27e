/*
 * Adds one monthly library statistics row from command-line arguments to a SQLite database,
 * creating the schema if needed, then prints all rows by year and month.
 */
using System;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using SERP.SLibrary.DB;
using SERP.SLibrary.Entities;

// Plays the back end: SQLite stands in for SQL Server.
var settings = new SLibraryDBSettings { ConnectionString = "Data Source=slibrary.db" };
var options = new DbContextOptionsBuilder<SLibraryDbContext>().UseSqlite(settings.ConnectionString).Options;
using var context = new SLibraryDbContext(options);
context.Database.EnsureCreated();
// Expects month, year and three counts as text; too few arguments or a non-numeric month or year
// throws before saving.
context.EtlLibraryStatistics.Add(new EtlLibraryStatistic
{
    Month = int.Parse(args[0]),
    Year = int.Parse(args[1]),
    BooksCount = args[2],
    BorrowedBooksCount = args[3],
    ReaderCount = args[4],
});
try
{
    context.SaveChanges();
}
catch (DbUpdateException e)
{
    // A repeated month and year ends here.
    Console.WriteLine($"Not stored: {e.InnerException?.Message ?? e.Message}");
}
foreach (var s in context.EtlLibraryStatistics.AsNoTracking().OrderBy(s => s.Year).ThenBy(s => s.Month))
{
    Console.WriteLine($"{s.Month}/{s.Year}: books {s.BooksCount}, borrowed {s.BorrowedBooksCount}, readers {s.ReaderCount}");
}
