/*
 * One page of results plus paging numbers. TotalPageCount rounds TotalItemCount / PageSize up: 45
 * items at 10 per page give 5, and a PageSize of zero or less gives 0.
 */
using System.Collections.Generic;
using System;


namespace MelbeLor.Shared.Models;

public class PagedResult<T> where T : class
{
    public PagedResult()
    {
        Results = new List<T>();
    }

    /// <summary>
    /// Stores the given list reference as is; the parameterless constructor starts with an empty
    /// list instead.
    /// </summary>
    public PagedResult(List<T> results, int currentPage, int pageSize, int totalItemCount)
    {
        Results = results;
        CurrentPage = currentPage;
        PageSize = pageSize;
        TotalItemCount = totalItemCount;
    }

    public List<T> Results { get; set; }
    public int CurrentPage { get; set; }
    public int PageSize { get; set; }
    public int TotalItemCount { get; set; }
    public int TotalPageCount => (int)Math.Ceiling(PageSize > 0 ? TotalItemCount / (double)PageSize : 0d);
}
