/*
 * Holds the mistake data of the detail section. Major and minor groups share one shape: a title, a
 * recurrence label and categories. Each category carries bilingual entries in List and plain
 * strings in RecurrenceList. LineViewModel is an internal row type; its flags mark categories,
 * subcategories, page breaks, first-page rows and skipped rows, and Parent points to an enclosing
 * row.
 */
using System.Collections.Generic;

namespace ObroRen.Models
{
    internal class LineViewModel
    {
        public ValueViewModel Name { get; set; }
        public ValueViewModel RecurrenceName { get; set; }
        public string RecurrenceValue { get; set; }
        public bool IsCategory { get; set; }
        public bool IsSubCategory { get; set; }
        public bool IsPageBreak { get; set; }
        public bool IsFirstPage { get; set; }
        public LineViewModel Parent { get; set; }
        public bool Skip { get; set; }
    }
    public class MajorMistakesViewModel
    {
        public ValueViewModel Title { get; set; }
        public ValueViewModel RecurrenceLabel { get; set; }
        public MistakesCategoryViewModel[] Categories { get; set; }
    }
    public class MinorMistakesViewModel
    {
        public ValueViewModel Title { get; set; }
        public ValueViewModel RecurrenceLabel { get; set; }
        public MistakesCategoryViewModel[] Categories { get; set; }
    }

    public class MistakesCategoryViewModel
    {
        public ValueViewModel Name { get; set; }
        public ValueViewModel[] List { get; set; }
        public string[] RecurrenceList { get; set; }
    }

    public class NotesViewModel
    {
        public ValueViewModel Label { get; set; }
        public ValueViewModel Notes { get; set; }
    }
}
