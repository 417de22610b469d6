// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;

namespace PELDEBEX.ServerCluster.Object
{
    public enum SortDirection
    {
        Ascending = 0,
        Asc = Ascending,
        ASC = Ascending,
        ASCENDING = Ascending,
        Descending = 1,
        Desc = Descending,
        DESC = Descending,
    }

    public enum FilterOperation
    {
        Equal = 0,
        NotEqual,
        Less,
        LessThanEqual,
        LessThanOrEqual = LessThanEqual,
        Greater,
        GreaterThanEqual,
        GreatThanOrEqual = GreaterThanEqual,
        Like,
    }

    [Serializable]
    public class Sorter
    {
        public Sorter()
        {
        }

        public Sorter(string field, SortDirection direction)
        {
            Field = field;
            Direction = direction;
        }

        public string Field { get; set; }

        public SortDirection Direction { get; set; }
    }

    [Serializable]
    public class Filter
    {
        public Filter()
        {
        }

        public Filter(string field, string value, FilterOperation operation)
        {
            Field = field;
            Value = value;
            Operation = operation;
        }

        public string Field { get; set; }

        public string Value { get; set; }

        public FilterOperation Operation { get; set; }
    }

    /// <summary>A page of a list, its order and its filters, as the server's list calls take them.</summary>
    [Serializable]
    public class PageSortFilter
    {
        public PageSortFilter()
        {
        }

        public PageSortFilter(IList<Filter> filters, IList<Sorter> sorters, int pageSize, int pageNumber)
        {
            Filters = filters;
            Sorters = sorters;
            PageSize = pageSize;
            PageNumber = pageNumber;
        }

        public IList<Filter> Filters { get; set; } = new List<Filter>();

        public IList<Sorter> Sorters { get; set; } = new List<Sorter>();

        public int PageSize { get; set; }

        public int PageNumber { get; set; }
    }
}
