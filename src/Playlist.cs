/*
 * Playlist over DropData that keeps the current item index and answers player events registered on
 * masterForm.Output: import (clear, append, play), previous, next and direct selection. Previous
 * and next choose an index by mode (random, wrap-around repeat, or clamped linear), then
 * GetValidIndex moves past entries whose file is missing. In random mode selectAudit works as a
 * history stack, so Previous walks back through items played before. Each event handler catches
 * and drops exceptions.
 */
using System;
using System.Collections.Generic;
using System.IO;

public sealed class Playlist : DropData {
	private AppContext	masterForm		= null;

	/// <summary>
	/// -1 means no current item, both at start and after a clear.
	/// </summary>
	private int currentItemIndex	= -1;

	private Random listRand			= new Random();
	/// <summary>
	/// Indices left behind during random play; Next and Select push onto it and Previous pops from
	/// the end.
	/// </summary>
	private List<int> selectAudit	= new List<int>();


	public Playlist(AppContext form) {
		this.masterForm = form;

		// Handlers are registered here, so they stay attached for the whole life of the playlist.
		this.masterForm.Output.PlayList_To_ClearEvent(this.PlayerCtrl_PlayList_To_Clear);
		this.masterForm.Output.PrevMedia_InList_Event(this.PlayerCtrl_PrevMedia_InList);
		this.masterForm.Output.NextMedia_InList_Event(this.PlayerCtrl_NextMedia_InList);
		this.masterForm.Output.SelectedMedia_InList_Event(this.PlayerCtrl_SelectedMedia_InList);
	}

	public int GetCurrentIndex() {		// 現在の曲
		return this.currentItemIndex;
	}

	public void SetCurrentIndex(int _index_current) {
		this.currentItemIndex = _index_current;
	}


	#region ##### Player Control #####

	private void PlayerCtrl_PlayList_To_Clear(object _sender, EventArgs _eventArgs) {
		try {
			// The sender must be an ImportRequest; any other sender makes the cast throw and the
			// catch drops the event.
			ImportRequest list = (ImportRequest)_sender;
			if(list.clear) {
				this.Clear();
				this.masterForm.Output.PlayList_Clear();

				this.currentItemIndex = -1;
				this.selectAudit.Clear();
			}

			// The count before appending lets playback start on the first new item; e.g. 3 items
			// plus 2 added gives index 3.
			int pre = this.Count;
			base.AddRange(list.items);
			this.masterForm.Output.PlayList_To_SetEvent(list.items, list.clear, list.play);

			if(list.play) {
				// If nothing was added the index clamps to the last item; if the list is still
				// empty the index 0 access throws and the catch ends the handler.
				this.currentItemIndex = Math.Max(0, Math.Min(this.Count-1, pre));

				this.masterForm.Output.PathPosition(this.currentItemIndex);
				this.masterForm.Output.PlayerControl_To_SetEvent(this[this.currentItemIndex].FullPath, 0.0, true);
			}
		} catch {;}
	}

	private void PlayerCtrl_PrevMedia_InList(object _sender, EventArgs _eventArgs) {
		try {
			if(this.Count < 1)
				return;

			// A single item is always index 0, whatever the mode.
			int current_index = 0;
			if(this.Count > 1) {
				if(this.masterForm.Options.autoStart_Is_RepeatRand) {
					current_index = -1;
					// Pops entries until one fits the current list size, so indices left over from
					// a longer list are dropped.
					while(this.selectAudit.Count > 0) {
						current_index = this.selectAudit[ this.selectAudit.Count-1 ];
						this.selectAudit.RemoveAt( this.selectAudit.Count-1 );

						if(current_index >= 0
						&& current_index < this.Count)
							break;
					}

					// With no usable history it falls back to a random index other than the
					// current one; since Count is at least 2 here, the loop ends.
					if(current_index < 0 || this.Count <= current_index) {
						current_index = this.listRand.Next(this.Count);
						while(current_index == this.currentItemIndex)
							current_index = this.listRand.Next(this.Count);
					}
				}
				else if(this.masterForm.Options.autoStart_Is_RepeatList) {
					// Adding 4*Count keeps the dividend positive, e.g. Count 5 and current 0 give
					// (−1 + 20) % 5 = 4, the last item.
					current_index = ((this.currentItemIndex - 1) + 4*this.Count) % this.Count;
				}
				else {
					// Linear mode stops at the first item instead of wrapping.
					current_index = Math.Max(this.currentItemIndex - 1, 0);
				}
			}

			if(current_index < 0 || this.Count <= current_index)
				return;

			// Direction -1 makes the missing-file skip move backwards, matching the direction the
			// user asked for.
			current_index = this.GetValidIndex(current_index, -1);
			if(current_index < 0 || this.Count <= current_index)
				return;

			// The player is only told when the index changes, so pressing Previous on the first
			// item in linear mode does not restart it.
			if(this.currentItemIndex != current_index) {
				this.currentItemIndex = current_index;

				this.masterForm.Output.PathPosition(this.currentItemIndex);
				this.masterForm.Output.PlayerControl_To_SetEvent(this[this.currentItemIndex].FullPath, 0.0, true);
			}
		} catch {;}
	}

	private void PlayerCtrl_NextMedia_InList(object _sender, EventArgs _eventArgs) {
		try {
			if(this.Count < 1)
				return;

			int current_index = 0;
			if(this.Count > 1) {
				if(this.masterForm.Options.autoStart_Is_RepeatRand) {
					current_index = listRand.Next(this.Count);
					while(current_index == this.currentItemIndex)
						current_index = listRand.Next(this.Count);
				}
				else if(this.masterForm.Options.autoStart_Is_RepeatList) {
					// Wraps past the end to 0; a current index of -1 also gives 0.
					current_index = (this.currentItemIndex + 1) % this.Count;
				}
				else {
					// Linear mode stays on the last item at the end.
					current_index = Math.Min(this.currentItemIndex + 1, this.Count-1);
				}
			}

			if(current_index < 0 || this.Count <= current_index)
				return;

			current_index = this.GetValidIndex(current_index, 1);
			if(current_index < 0 || this.Count <= current_index)
				return;

			if(this.currentItemIndex != current_index) {
				// Only a valid previous index is pushed, so the history never holds -1.
				if(this.masterForm.Options.autoStart_Is_RepeatRand   && this.currentItemIndex >= 0
																	 && this.currentItemIndex < this.Count)
					this.selectAudit.Add(this.currentItemIndex);

				this.currentItemIndex = current_index;
				this.masterForm.Output.PathPosition(this.currentItemIndex);
				this.masterForm.Output.PlayerControl_To_SetEvent(this[this.currentItemIndex].FullPath, 0.0, true);
			}
		} catch {;}
	}

	private void PlayerCtrl_SelectedMedia_InList(object _sender, EventArgs _eventArgs) {
		try {
			// The sender is a boxed int; this handler does no range check on it.
			int index_current = (int)_sender;

			if( this.masterForm.Options.autoStart_Is_RepeatRand
			 && this.currentItemIndex >= 0
			 && this.currentItemIndex < this.Count
			 && this.currentItemIndex != index_current ) {
				this.selectAudit.Add(this.currentItemIndex);
			}

			this.currentItemIndex = index_current;
		} catch {;}
	}

	#endregion


	#region ##### Drag & Drop #####

	public bool LoadFromFile(string _filePath) {
		try {
			// A null result means nothing could be read from the path, and the method then returns
			// false.
			DropData items = StorageItems.StoragePath_To_Items(_filePath);
			if(items != null) {
				this.AddRange(items);
				// clear and play are false, so the items are appended and the current item is left
				// as it is.
				this.masterForm.Output.PlayList_To_SetEvent(items, false, false);
				return true;
			}
		} catch {;}
		return false;
	}

	public bool SaveToFile(string _filePath) {
		try {
			return StorageItems.StorageFolder_To_Files(this, _filePath, true, false);
		} catch {;}
		return false;
	}
	#endregion


	#region -- helper method --

	/// <summary>
	/// Returns the first index, starting at the request and stepping by direction with wrap-around,
	/// whose FullPath is non-empty and names an existing file; it returns -1 if none qualifies or
	/// an exception occurs.
	/// </summary>
	private int GetValidIndex(int _requestIndex, int direction) {	// 無効なインデックススキップ
		try {
			int count = this.Count;
			if(count < 1)
				return -1;

			// The offset keeps negative requests and backward steps non-negative before the
			// modulo; e.g. count 3, request -1, direction -1 tries 11, 10, 9, which map to 2, 1,
			// 0.
			_requestIndex += (4*count);
			for(int i=0; i<count; ++i) {
				int index = (_requestIndex + (i * direction)) % count;
				if((string.IsNullOrEmpty(this[index].FullPath) == false) && File.Exists(this[index].FullPath))
					return index;
			}
		} catch {;}
		return -1;
	}
	#endregion
}
