/*
 * Provides extension methods on IMediaLibrary that pick their action from the runtime type of an
 * IMediaBase. Recycling and restoring only change item and event states. Deleting goes through the
 * owning event or the library. The list overloads walk their list from the end to the start.
 * Copying and moving items work on files through FileHelper, and ChangeEvent deletes only after a
 * successful copy. Merging moves items between events.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Cyrofen.GoldenGate.Resource;
using System.Diagnostics;
using System.Windows;
using System.IO;

namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// explains the usage:
    /// It is used to operate the media library elements including event, item, composite, collection etc.
    /// </summary>
    public static class MediaLibraryHelper
    {
        #region media event operation
        /// <summary>
        /// Get the media event of the folder
        /// </summary>
        /// <param name="mle"></param>
        /// <param name="folder"></param>
        public static IMediaEvent GetMediaEventByUri(this IMediaLibrary mle, string folder)
        {
            return mle.GetMediaEvent(folder);
        }
        #endregion

        #region media item/group operation
        public static void RemoveToRecycledBin(this IMediaLibrary mle, IMediaBase mediaBase)
        {
            // The type checks run in this order, so an object that implements more than one of
            // these interfaces is handled by the first branch that matches.
            if (mediaBase is IMediaItem)
            {
                IMediaItem media = mediaBase as IMediaItem;
                if (media.State != MediaState.EMS_Removed)
                    media.State = MediaState.EMS_Removed;
            }
            else if (mediaBase is IMediaEvent)
            {
                IMediaEvent evt = mediaBase as IMediaEvent;
                if (evt.EventState != EventState.EES_Recycled)
                {
                    evt.EventState = EventState.EES_Recycled;
                    // All of the event's media are marked removed only when the event is first
                    // recycled; calling this again on a recycled event changes nothing.
                    evt.SetAllMediasState(MediaState.EMS_Removed);
                }
            }
            else if (mediaBase is IMediaComposite)
            {
                IMediaComposite composite = mediaBase as IMediaComposite;
                // Each child goes back through this dispatch, so nested composites are handled
                // recursively. The composite itself gets no state.
                foreach (var item in composite)
                {
                    MediaLibraryHelper.RemoveToRecycledBin(mle, item);
                }
            }
            else if (mediaBase is IMediaCollection)
            {
                IMediaCollection collection = mediaBase as IMediaCollection;
                // Collections are removed from the library outright rather than given a recycled
                // state.
                mle.RemoveCollection(collection);
            }
            else
            {
                throw new NotSupportedException();
            }
        }

        public static void RestoreFromRecycledBin(this IMediaLibrary mle, IMediaBase mediaBase)
        {
            if (mediaBase is IMediaItem)
            {
                IMediaItem media = mediaBase as IMediaItem;
                if (media.State == MediaState.EMS_Removed)
                {
                    // The owner event is set back to normal first, so a restored item does not
                    // stay inside a recycled event.
                    if (media.OwnerEvent.EventState != EventState.EES_Normal)
                        media.OwnerEvent.EventState = EventState.EES_Normal;

                    media.State = MediaState.EMS_Normal;
                }
            }
            else if (mediaBase is IMediaEvent)
            {
                IMediaEvent evt = mediaBase as IMediaEvent;
                // Only the event state changes here. This method does not itself reset the states
                // of items that were marked removed when the event was recycled.
                if (evt.EventState == EventState.EES_Recycled)
                    evt.EventState = EventState.EES_Normal;
            }
            else
            {
                // Composites and collections cannot be restored and throw here.
                throw new NotSupportedException();
            }
        }

        public static bool DeleteMediaItem(this IMediaLibrary mle, IMediaBase mediaBase)
        {
            if (mediaBase is IMediaItem)
            {
                IMediaItem item = mediaBase as IMediaItem;
                // The owning event is looked up by EventId through the library, not taken from
                // OwnerEvent. If no event is found, the failure is logged and false is returned.
                IMediaEvent evt = mle.GetMediaEvent(item.EventId);

                if (evt != null)
                    return evt.RemoveMediaItem(item);
                else
                    Trace.WriteLine(StringTable.CANT_FIND + item.MediaId + StringTable.IN_LIBRARY + item.EventId.ToString());
                return false;
            }
            if (mediaBase is IMediaEvent)
            {
                IMediaEvent evt = mediaBase as IMediaEvent;

                return mle.RemoveEvent(evt);
            }
            throw new NotSupportedException();
        }

        public static void RemoveToRecycledBin(this IMediaLibrary mle, IList<IMediaBase> baseList)
        {
            // In reverse order, if a call removes the current entry from baseList, the lower
            // indices still point at entries that have not been processed yet.
            for (int i = baseList.Count - 1;
                i >= 0; i--)
            {
                RemoveToRecycledBin(mle, baseList[i]);
            }
        }

        public static bool DeleteMediaItems(this IMediaLibrary mle, IList<IMediaBase> baseList)
        {
            for (int i = baseList.Count - 1;
                i >= 0; i--)
            {
                bool result = DeleteMediaItem(mle, baseList[i]);
                
                // The loop stops at the first failure. Entries later in the list have already been
                // deleted and stay deleted, and earlier entries are left untouched.
                if (!result)
                    return false;
            }
            return true;
        }

        public static void RestoreFromRecycledBin(this IMediaLibrary mle, IList<IMediaBase> baseList)
        {
            for (int i = baseList.Count - 1;
                i >= 0; i--)
            {
                RestoreFromRecycledBin(mle, baseList[i]);
            }
        }

        public static bool MediaItemIsPlaying(this IMediaLibrary mle, IMediaItem mi)
        {
            return mi.IsPlaying();
        }

        /// <summary>
        /// do not remove source item from current event
        /// </summary>
        /// <param name="mle"></param>
        /// <param name="item"></param>
        /// <param name="targetEvent"></param>
        public static bool CopyMediaItemTo(this IMediaLibrary mle, IMediaItem item, IMediaEvent targetEvent)
        {
            // Interfaces cannot overload ==, so this is a reference comparison; copying an item
            // into its own event returns false.
            if (item.OwnerEvent == targetEvent)
                return false;

            // The file is copied into the target folder under a free name. The result is true only
            // for SUCCESSED, so XML files and failed copies give false.
            return FileHelper.CopyToWithCheck(item.Uri, targetEvent.Folder) == FileOperatorException.SUCCESSED;
        }

        /// <summary>
        /// remove source item from current event
        /// </summary>
        /// <param name="mle"></param>
        /// <param name="item"></param>
        /// <param name="targetEvent"></param>
        public static void ChangeEvent(this IMediaLibrary mle, IMediaItem item, IMediaEvent targetEvent)
        {
            // Deletion happens only after a successful copy, so a failed copy leaves the item
            // where it is. The result of the delete is ignored.
            if (mle.CopyMediaItemTo(item, targetEvent))
                mle.DeleteMediaItem(item);
        }


        public static void CopyEvent(this IMediaLibrary mle, IMediaEvent evt, string folder)
        {
            // The copy goes into a folder named after the event caption, made unique if that name
            // is already taken.
            string destpath = System.IO.Path.Combine(folder, evt.Caption);
            string resultPath = FileHelper.GetNewDirectoryName(destpath);
            Directory.CreateDirectory(resultPath);
            // Directory.GetFiles lists only top-level files, so subfolders are not copied. XML
            // files are skipped and the results of the individual copies are ignored. This method
            // works on the file system only and adds nothing to the library.
            string[] files = Directory.GetFiles(evt.Folder);
            foreach (var item in files)
            {
                FileHelper.CopyToWithCheck(item, resultPath);
            }
        }
        #endregion

        #region Merge operation
        /// <summary>
        /// Need not sort MediaItems
        /// </summary>
        /// <param name="mle"></param>
        /// <param name="dstEvent"></param>
        /// <param name="mergedEvents"></param>
        public static void MergeEvent(this IMediaLibrary mle, IMediaEvent dstEvent, IList<IMediaEvent> mergedEvents)
        {
            foreach (var item in mergedEvents)
            {
                // The items are copied into a separate list before any Move. This is because
                // moving an item can change the sequence that is being enumerated. The merged
                // events themselves are not removed.
                IList<IMediaItem> itemList = new ObservableList<IMediaItem>();
                foreach (var mi in item.AutoUpdatedMediaEvent)
                {
                    itemList.Add(mi);
                }

                foreach (var mi in itemList)
                {
                    mi.Move(dstEvent);
                }
            }
        }
        #endregion
    }
}
