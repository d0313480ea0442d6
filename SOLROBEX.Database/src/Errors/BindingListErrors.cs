/*
 * Keeps the error lists of sous-groupes and rubriques and mirrors a filtered, sorted view of them
 * in one BindingList for display. Refresh and Delete only update the stored lists and queue the
 * key, under the lock. The binding list changes only when Rebind or SetFilter runs. Rebinding
 * compares each queued key's current entries with its newly filtered errors, removes and inserts
 * the differences, raises BeginUpdate once before the first change and EndUpdate once at the end.
 * Counts, worst severity, status texts and colours are computed from either the filtered binding
 * list or the full unfiltered set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using SOLROBEX.Database.Properties;
using System.Runtime.CompilerServices;
namespace SOLROBEX.Database.Errors
{
  public class BindingListErrors
  {
      /// <summary>
      /// Raised once before the first insert or removal of a batch; EndUpdate is raised after it.
      /// </summary>
      public delegate void BeginUpdateAction();

      public delegate void EndUpdateAction();

      /// <summary>
      /// Tools lists the tool names whose errors are kept, matched ignoring case. MergeRubrics
      /// keeps only one error per sous-groupe or rubrique.
      /// </summary>
      public class ErrorFilter
      {
          private List<string> _tools;
          public List<string> Tools
          {
              get
              {
                  return this._tools;
              }
              set
              {
                  this._tools = value;
              }
          }
          private bool _mergeRubrics;
          public bool MergeRubrics
          {
              get
              {
                  return this._mergeRubrics;
              }
              set
              {
                  this._mergeRubrics = value;
              }
          }
          /// <summary>
          /// With an empty Tools list, once this filter is applied, no error passes it.
          /// </summary>
          public ErrorFilter()
          {
              this._mergeRubrics = true;
              this._tools = new List<string>();
          }
          /// <summary>
          /// Tools is copied into a new list, so later changes to the other filter's list do not
          /// alter this one.
          /// </summary>
          public ErrorFilter(BindingListErrors.ErrorFilter other)
          {
              this._mergeRubrics = other._mergeRubrics;
              this._tools = new List<string>(other._tools);
          }
      }
      public BindingListErrors.BeginUpdateAction BeginUpdate;
      public BindingListErrors.EndUpdateAction EndUpdate;

      #region Private Attributes
      /// <summary>
      /// Only lists with at least one error are stored; Refresh removes the key otherwise.
      /// </summary>
      private Dictionary<SousGroupe, IList<ErrorBase>> _ssgrpErrors = new Dictionary<SousGroupe, IList<ErrorBase>>();
      private Dictionary<Rubrique, IList<ErrorBase>> _rubErrors = new Dictionary<Rubrique, IList<ErrorBase>>();
        private BindingListErrors.ErrorFilter _filter;
        /// <summary>
        /// The filtered, sorted view; only Rebind(old, new) inserts into it or removes from it.
        /// </summary>
        private BindingList<ErrorBase> _bindingList = new BindingList<ErrorBase>();

      /// <summary>
      /// Used as sets of keys waiting for Rebind; the values are always null.
      /// </summary>
      private IDictionary<SousGroupe, object> _rebindSousGroupes = new Dictionary<SousGroupe, object>();
      private IDictionary<Rubrique, object> _rebindRubrique = new Dictionary<Rubrique, object>();

      /// <summary>
      /// Pairs the events: it is true between the first change of a batch and OnEndUpdate.
      /// </summary>
      private bool _beginUpdateCalled = false;
      #endregion

      #region helpers
      /// <summary>
      /// Raises BeginUpdate at most once per batch; the flag is set even when no handler is
      /// attached.
      /// </summary>
      private void OnBeginUpdate()
      {
        if (!this._beginUpdateCalled && this.BeginUpdate != null)
                    this.BeginUpdate();
        this._beginUpdateCalled = true;
      }

      /// <summary>
      /// EndUpdate fires only if OnBeginUpdate ran since the last call, so a batch with no change
      /// raises neither event.
      /// </summary>
      private void OnEndUpdate()
      {
        if (this._beginUpdateCalled && this.EndUpdate != null)
                    this.EndUpdate();
        this._beginUpdateCalled = false;
      }
      #endregion helpers

      #region Public Properties
      public BindingList<ErrorBase> BindingList
      {
         get
         {
            return _bindingList;
         }
      }

      public BindingListErrors.ErrorFilter Filter
      {
         get
         {
            return _filter;
         }
      }

      /// <summary>
      /// Falls back to Information when the filtered list is empty.
      /// </summary>
      public MessageType FilterWorstType
      {
         get
         {
            lock (this)
            {
                ErrorBase err = ErrorBase.StrongestError(_bindingList);
               if (err != null)
                  return err.ErrorType;
               else
                  return MessageType.Information;
            }
         }
      }

      /// <summary>
      /// Reads every error, the filter aside, so a hidden error still raises the total severity.
      /// </summary>
      public MessageType TotalWorstType
      {
         get
         {
            lock (this)
            {
                ErrorBase err = ErrorBase.StrongestError(AllErrors);
               if (err != null)
                  return err.ErrorType;
               else
                  return MessageType.Information;
            }
         }
      }

      /// <summary>
      /// Reads the unfiltered lists, so an error hidden by the filter still counts; only Error and
      /// ErrorFPOC make it true.
      /// </summary>
      public bool HasError
      {
         get
         {
            lock (this)
            {
               foreach (KeyValuePair<Rubrique, IList<ErrorBase>> keyValue in _rubErrors)
                  if (HasListError(keyValue.Value))
                     return true;
               foreach (KeyValuePair<SousGroupe, IList<ErrorBase>> keyValue in _ssgrpErrors)
                  if (HasListError(keyValue.Value))
                     return true;
               return false;
            }
         }
      }

      /// <summary>
      /// Counts the filtered view only, like WarningCount and InformationCount.
      /// </summary>
      public int ErrorCount
      {
         get
         {
            lock (this)
            {
                return ErrorBase.ErrorCount(_bindingList);
            }
         }
      }

      public int WarningCount
      {
         get
         {
            lock (this)
            {
                return ErrorBase.WarningCount(_bindingList);
            }
         }
      }

      public int InformationCount
      {
         get
         {
            lock (this)
            {
                return ErrorBase.InformationCount(_bindingList);
            }
         }
      }

      /// <summary>
      /// Total de toutes les remontées d'erreur
      /// </summary>
      public int TotalCount
      {
         get
         {
            lock (this)
            {
               return AllErrors.Count;
            }
         }
      }

      /// <summary>
      /// Total, après filtrage, des remontées d'erreur
      /// </summary>
      public int FilterCount
      {
         get
         {
            lock (this)
            {
               return _bindingList.Count;
            }
         }
      }

      /// <summary>
      /// Count and worst type are each read under their own lock, so both come from the filtered
      /// view.
      /// </summary>
      public string DisplayFilterCount
      {
         get
         {
            return GetDisplayCount(FilterCount, FilterWorstType);
         }
      }

      public string DisplayTotalCount
      {
         get
         {
            return GetDisplayCount(TotalCount, TotalWorstType);
         }
      }

      /// <summary>
      /// Zero gives the no-error text whatever the type, one gives the unformatted singular text,
      /// and more formats the plural text with the count, e.g. 3 with Warning gives
      /// StatusBarInfosWarnings filled with 3. Any type outside the six handled ones throws
      /// NotImplementedException.
      /// </summary>
      private static string GetDisplayCount(int count, MessageType worst)
      {
         if (count == 0)
            return Resources.StatusBarInfosNoError;

         if (count == 1)
         {
            switch (worst)
            {
                case MessageType.ErrorFPOC:
                case MessageType.Error:
                  return Resources.StatusBarInfosError;
                case MessageType.WarningFPOC:
                case MessageType.Warning:
                  return Resources.StatusBarInfosWarning;
                case MessageType.InformationFPOC:
                case MessageType.Information:
                  return Resources.StatusBarInfosInformation;
              default:
                  throw new NotImplementedException();
            }
         }
         else
         {
            switch (worst)
            {
                case MessageType.ErrorFPOC:
                case MessageType.Error:
                  return string.Format(Resources.StatusBarInfosErrors, count);
                case MessageType.WarningFPOC:
                case MessageType.Warning:
                  return string.Format(Resources.StatusBarInfosWarnings, count);
                case MessageType.InformationFPOC:
                case MessageType.Information:
                  return string.Format(Resources.StatusBarInfosInformations, count);
              default:
                  throw new NotImplementedException();
            }
         }
      }

      public Color GetDisplayFilterColor(Color defColor)
      {
         return GetDisplayColor(defColor, FilterWorstType);
      }

      public Color GetDisplayTotalColor(Color defColor)
      {
         return GetDisplayColor(defColor, TotalWorstType);
      }

      /// <summary>
      /// Informations keep the caller's default colour, warnings become blue and errors red, with
      /// the FPOC variants treated like their plain type.
      /// </summary>
      public static Color GetDisplayColor(Color defColor, MessageType worst)
      {
         switch (worst)
         {
             case MessageType.InformationFPOC:
             case MessageType.Information:
               return defColor;
             case MessageType.WarningFPOC:
             case MessageType.Warning:
               return Color.Blue;
             case MessageType.ErrorFPOC:
             case MessageType.Error:
               return Color.Red;
            default:
               throw new NotImplementedException();
         }
      }
      #endregion Public Properties

      #region Public Functions
      /// <summary>
      /// Swaps the pending sets out under the lock so Refresh can keep queueing while this batch
      /// runs. Each key is then rebound under the lock, one at a time.
      /// </summary>
      public void Rebind()
      {
         IDictionary<SousGroupe, object> ss;
         IDictionary<Rubrique, object> rb;
        lock (this)
        {
          ss = new Dictionary<SousGroupe, object>(_rebindSousGroupes);
          rb = new Dictionary<Rubrique, object>(this._rebindRubrique);
          this._rebindSousGroupes = new Dictionary<SousGroupe, object>();
          this._rebindRubrique = new Dictionary<Rubrique, object>();
        }
        if (ss.Count > 0)
        {
          foreach (SousGroupe ssg in ss.Keys)
            lock (this)
              Rebind(ssg);
        }
        // At most 1999 rubriques are rebound per call: num reaches 2000 on the 2000th key, which
        // is queued again with all after it. With 2500 pending, 1999 are rebound and 501 wait for
        // the next Rebind. Sous-groupes have no such cap.
        if (rb.Count > 0)
        {
          int num = 0;
          foreach (Rubrique rub in rb.Keys)
          {
            ++num;
            if (num < 2000)
            {
              lock (this)
                Rebind(rub);
            }
            else
            {
              lock (this)
              {
                // Refresh may have queued the same rubrique since the swap, hence the check before
                // adding.
                if (!this._rebindRubrique.ContainsKey(rub))
                  this._rebindRubrique.Add(rub, null);
              }
            }
          }
        }
        // Ends the batch whether or not anything changed; OnEndUpdate raises EndUpdate only if a
        // change began one.
        this.OnEndUpdate();
      }

      /// <summary>
      /// Gives the position of the first shown entry for this rubrique, or -1 when it has none or
      /// all were filtered out.
      /// </summary>
      public int GetBindErrorIndex(Rubrique rub)
      {
         lock (this)
         {
            for (int currentIndex = 0; currentIndex < _bindingList.Count; ++currentIndex)
            {
                ErrorRubrique rubError = _bindingList[currentIndex] as ErrorRubrique;
               if (rubError != null && rubError.Rubrique== rub)
                  return currentIndex;
            }

            return -1;
         }
      }

      /// <summary>
      /// The filter is copied, so later changes to the caller's object have no effect until
      /// SetFilter is called again. The lock is reentrant, so the nested Rebind call can take it
      /// again. Pending keys are processed first, then every key that still holds errors is rebound
      /// against the new filter.
      /// </summary>
      public void SetFilter(BindingListErrors.ErrorFilter filter)
      {
         lock (this)
         {
            _filter = new BindingListErrors.ErrorFilter(filter);
            Rebind();
            foreach (KeyValuePair<SousGroupe, IList<ErrorBase>> ss in _ssgrpErrors)
               Rebind(ss.Key);
            foreach (KeyValuePair<Rubrique, IList<ErrorBase>> rub in _rubErrors)
               Rebind(rub.Key);
            OnEndUpdate();
         }
      }
      #endregion Public Functions

      #region Internal Functions
      delegate void RefreshSousGroupeAction(SousGroupe ssgrp);
      /// <summary>
      /// Stores the list returned by Errors, or drops the key when it is null or empty, then queues
      /// the key. The binding list is left untouched until the next Rebind.
      /// </summary>
      internal void Refresh(SousGroupe ssgrp)
      {
         lock (this)
         {
            IList<ErrorBase> newErrors = ssgrp.Errors;
            if (newErrors != null && newErrors.Count > 0)
            {
               if (!_ssgrpErrors.ContainsKey(ssgrp))
                  _ssgrpErrors.Add(ssgrp, newErrors);
               else
                  _ssgrpErrors[ssgrp] = newErrors;
            }
            else
            {
               _ssgrpErrors.Remove(ssgrp);
            }
            if (!_rebindSousGroupes.ContainsKey(ssgrp))
               _rebindSousGroupes.Add(ssgrp, null);
         }
      }
      delegate void RefreshRubriqueAction(Rubrique rub);
      /// <summary>
      /// Same steps as the sous-groupe overload, against the rubrique dictionary and queue.
      /// </summary>
      internal void Refresh(Rubrique rub)
      {
         lock (this)
         {
            IList<ErrorBase> newErrors = rub.Errors;
            if (newErrors != null && newErrors.Count > 0)
            {
               if (!_rubErrors.ContainsKey(rub))
                  _rubErrors.Add(rub, newErrors);
               else
                  _rubErrors[rub] = newErrors;
            }
            else
            {
               _rubErrors.Remove(rub);
            }
            if (!_rebindRubrique.ContainsKey(rub))
               _rebindRubrique.Add(rub, null);
         }
      }
      delegate void DeleteRubriqueAction(Rubrique rub);
      /// <summary>
      /// Dropping the stored list and queueing the key makes the next Rebind remove every shown
      /// entry of this rubrique.
      /// </summary>
      internal void Delete(Rubrique rub)
      {
         lock (this)
         {
            _rubErrors.Remove(rub);
            if (!_rebindRubrique.ContainsKey(rub))
               _rebindRubrique.Add(rub, null);
         }
      }
      delegate void DeleteSousGroupeAction(SousGroupe ssgrp);
      internal void Delete(SousGroupe ssgrp)
      {
         lock (this)
         {
            _ssgrpErrors.Remove(ssgrp);
            if (!_rebindSousGroupes.ContainsKey(ssgrp))
               _rebindSousGroupes.Add(ssgrp, null);
         }
      }
      #endregion Internal Functions

      #region Private Functions
      /// <summary>
      /// Every error of the sous-groupes and rubriques, before filtering.
      /// </summary>
      private List<ErrorBase> AllErrors
      {
         get
         {
            // A new list is built on each read, sous-groupe errors first and rubrique errors
            // after; the callers hold the lock.
            List<ErrorBase> all = new List<ErrorBase>();
            foreach (IList<ErrorBase> list in _ssgrpErrors.Values)
               all.AddRange(list);
            foreach (IList<ErrorBase> list in _rubErrors.Values)
               all.AddRange(list);
            return all;
         }
      }

      private bool HasListError(IEnumerable<ErrorBase> list)
      {
         foreach (ErrorBase err in list)
         {
            switch (err.ErrorType)
            {
                case MessageType.ErrorFPOC:
                case MessageType.Error:
                  return true;
            }
         }
         return false;
      }

      /// <summary>
      /// Returns a new list, so Rebind can remove items from it without touching the stored one.
      /// With no filter every error is kept. Otherwise levels are walked from Error down to
      /// InformationFPOC, and within each level the tools in filter order. With MergeRubrics the
      /// first match is returned alone and unsorted. For example, with Warning from A and Error
      /// from B and tools [A, B], the result is [Error B]. Without MergeRubrics every match is kept
      /// and errors of unlisted tools are dropped.
      /// </summary>
      private IList<ErrorBase> FilteredList(IList<ErrorBase> list)
      {
         if (list == null)
            return null;
          List<ErrorBase> filteredList;

         if (_filter == null)
            filteredList = new List<ErrorBase>(list);
         else
         {
             filteredList = new List<ErrorBase>();
            MessageType[] lvls = { MessageType.Error, MessageType.ErrorFPOC, MessageType.Warning, MessageType.WarningFPOC, MessageType.Information, MessageType.InformationFPOC };
            foreach (MessageType level in lvls)
            {
               foreach (string toolName in _filter.Tools)
               {
                  foreach (ErrorBase err in list)
                  {
                     if (err.ErrorType== level && err.Tool.Equals(toolName, StringComparison.InvariantCultureIgnoreCase))
                     {
                        filteredList.Add(err);
                        if (_filter.MergeRubrics)
                           return filteredList;
                     }
                  }
               }
            }
         }
         filteredList.Sort();
         return filteredList;
      }

      /// <summary>
      /// Collects the shown entries of this rubrique. The scan treats them as adjacent among
      /// ErrorRubrique entries, so it stops at the first entry of another rubrique once a match was
      /// found. The stored list, or null when the key has none, is then applied.
      /// </summary>
      private void Rebind(Rubrique rub)
      {
        IList<ErrorBase> newErrors;
        if (!this._rubErrors.TryGetValue(rub, out newErrors))
          newErrors = null;
        IDictionary<ErrorBase, int> oldErrors = new Dictionary<ErrorBase, int>();
        for (int index = 0; index < this._bindingList.Count; ++index)
        {
          ErrorRubrique errorRubrique = this._bindingList[index] as ErrorRubrique;
          if (errorRubrique != null)
          {
            if (errorRubrique.Rubrique == rub)
              oldErrors.Add(errorRubrique, index);
            else if (oldErrors.Count > 0)
              break;
          }
        }
        this.Rebind(oldErrors, newErrors);
      }

      /// <summary>
      /// Same search as the rubrique overload, over ErrorSousGroupe entries.
      /// </summary>
      private void Rebind(SousGroupe ssgrp)
      {
        IList<ErrorBase> newErrors;
        if (!this._ssgrpErrors.TryGetValue(ssgrp, out newErrors))
          newErrors = null;
        IDictionary<ErrorBase, int> oldErrors = new Dictionary<ErrorBase, int>();
        for (int index = 0; index < this._bindingList.Count; ++index)
        {
          ErrorSousGroupe errorSousGroupe = this._bindingList[index] as ErrorSousGroupe;
          if (errorSousGroupe != null)
          {
            if (errorSousGroupe.SousGroupe == ssgrp)
              oldErrors.Add(errorSousGroupe, index);
            else if (oldErrors.Count > 0)
              break;
          }
        }
        this.Rebind(oldErrors, newErrors);
      }

      /// <summary>
      /// Diffs the shown entries against the filtered new ones. With old {e1, e2} and new [e2, e3],
      /// e1 is removed, e2 stays and is taken out of the new list so it is not inserted twice, and
      /// e3 is inserted. A null new list removes all old entries.
      /// </summary>
      private void Rebind(IDictionary<ErrorBase, int> oldErrors,IList<ErrorBase> newErrors)
      {
         newErrors = FilteredList(newErrors);

         foreach (KeyValuePair<ErrorBase, int> kv in oldErrors)
         {
            if (newErrors == null || !newErrors.Contains(kv.Key))
            {
               OnBeginUpdate();
               _bindingList.Remove(kv.Key);
            }
            else
               newErrors.Remove(kv.Key);
         }

         if (newErrors != null)
         {
             int index;

            foreach (ErrorBase err in newErrors)
            {
               // Linear search for the first entry that sorts at or after err; when none does,
               // index equals Count and err is appended. This keeps the list in CompareTo order.
               for (index = 0; index < _bindingList.Count; ++index)
                  if (_bindingList[index].CompareTo(err) >= 0)
                     break;

               OnBeginUpdate();
               _bindingList.Insert(index, err);
            }
         }
      }
      #endregion Private Functions
   }
}
