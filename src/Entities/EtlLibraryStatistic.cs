/*
 * Holds one month's library statistics, identified by month and year; three counts are kept as
 * strings while the remaining counters are integers.
 */
using System;

namespace SERP.SLibrary.Entities;

public class EtlLibraryStatistic
{
    public int Month { get; set; }
    public int Year { get; set; }
    public Guid ApplicationId { get; set; }
    public string BooksCount { get; set; }
    public int BooksDueWithin7Days { get; set; }
    public string BorrowedBooksCount { get; set; }
    public int BorrowedForDay { get; set; }
    public string ReaderCount { get; set; }
    public int RegisterIndividual { get; set; }
    public int RegisterPendingBorrow { get; set; }
}
