/*
 * Stores result rows as seven parallel lists that share one row position. Add appends one row per
 * term, Sort reorders every list by the same permutation, and the Get…At accessors read one field
 * of row i, so an index taken after Sort sees the sorted order.
 */
using BaseLibS.Num;
using System.Collections.Generic;

namespace PluginBase2.Pca
{
    [System.Serializable]
    public class CorrelationResult
    {
        private List<int> allComponents = new List<int>();
        private List<string> allCategoryName = new List<string>();
        private List<string> allTerms = new List<string>();
        private List<double> allPvals = new List<double>();
        private List<double> allDiffs = new List<double>();
        private List<double> allBhFdr = new List<double>();
        private List<int> allSize = new List<int>();

        /// <summary>
        /// Counts rows through allSize, which is valid because Add and Sort keep all seven lists
        /// the same length.
        /// </summary>
        public int Count => allSize.Count;

        /// <summary>
        /// Each array must hold at least terms.Length entries, and extra entries are ignored.
        /// component and categoryName are repeated on every row added, so three terms give three
        /// rows with the same component.
        /// </summary>
        public void Add(int component, string categoryName, string[] terms, double[] pvals, double[] diffs, double[] bhFdr, int[] size) {
            for (int j = 0; j < terms.Length; j++) {
                allComponents.Add(component);
                allCategoryName.Add(categoryName);
                allTerms.Add(terms[j]);
                allPvals.Add(pvals[j]);
                allDiffs.Add(diffs[j]);
                allBhFdr.Add(bhFdr[j]);
                allSize.Add(size[j]);
            }
        }

        public void Sort() {
            // The sort indices from Order are reversed in place, so rows end up in descending
            // difference order. For differences 0.2, 0.9, 0.5 the rows become 0.9, 0.5, 0.2.
            int[] order = ArrayUtils.Order(allDiffs.ToArray());
            ArrayUtils.Revert(order);
            // Every list is reindexed with the same order so that each row's fields stay aligned.
            allComponents = ArrayUtils.SubList(allComponents, order);
            allCategoryName = ArrayUtils.SubList(allCategoryName, order);
            allTerms = ArrayUtils.SubList(allTerms, order);
            allPvals = ArrayUtils.SubList(allPvals, order);
            allDiffs = ArrayUtils.SubList(allDiffs, order);
            allBhFdr = ArrayUtils.SubList(allBhFdr, order);
            allSize = ArrayUtils.SubList(allSize, order);
        }

        public int GetComponentAt(int i) {
            return allComponents[i];
        }

        public string GetTypeAt(int i) {
            return allCategoryName[i];
        }


        public string GetNameAt(int i) {
            return allTerms[i];
        }

        public double GetPvalueAt(int i) {
            return allPvals[i];
        }

        public double GetDifferenceAt(int i) {
            return allDiffs[i];
        }

        public int GetSizeAt(int i) {
            return allSize[i];
        }


        public double GetBhAt(int i) {
            return allBhFdr[i];
        }
    }
}
