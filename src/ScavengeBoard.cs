/*
 * Runs a square match-three board drawn in a 320-unit square centred on the container's origin.
 * pieces[column,row] holds the pieces, with row 0 at the top. Fill stacks new pieces above the
 * board and clears settled; HandleUpdate then drops them at a fixed speed and, once all rest,
 * looks for runs and removes them. Removing, dropping and refilling repeat until a settle finds no
 * run. Touches select a piece and swap it with an orthogonal neighbour by a timed slide, while
 * tapping a special or winning piece hands it to the parent game. The parent supplies theme,
 * difficulty, state and sound, and is told match counts.
 */
using System.Collections.Generic;
using UnityEngine;

public class ScavengeBoard : FContainer, FSingleTouchableInterface {
	public const float FALL_PER_SECOND = 300.0f;
	public const float SWAP_INTERVAL_SECONDS = 0.3f;
	
	protected ScavengeMiniGame parent;
	
	protected int size = 0;
	protected float pieceSize = 0;
	protected float halfPieceSize = 0;
	
	/// <summary>
	/// Indexed [column,row], with row 0 as the top row; null marks an empty cell waiting to be
	/// filled.
	/// </summary>
	protected ScavengeBoardPiece[,] pieces;
	/// <summary>
	/// Flags written by CheckForMatches, indexed like pieces; RemoveMatchingPieces clears every
	/// flagged cell.
	/// </summary>
	protected bool[,] matched;
	
	protected bool paused = false;
	
	/// <summary>
	/// True once no piece is still falling; while false, touches are ignored and HandleUpdate runs
	/// the fall step instead of the swap step.
	/// </summary>
	protected bool settled = false;
	protected Point selectedPieceCoordinates = new Point();
	protected bool pieceSelected = false;
	protected bool swapping = false;
	/// <summary>
	/// Seconds left in the current swap slide, counted down from SWAP_INTERVAL_SECONDS.
	/// </summary>
	protected float swappingCountdown = 0.0f;
	protected Point swapPieceCoordinates = new Point();
	
	protected int difficulty = 0;
	
	/// <summary>
	/// The board's 320-unit square in local space, the only area that accepts touches.
	/// </summary>
	protected Rect touchRect = default(Rect);
	
	// Display
	protected FContainer backgroundLayer;
	protected FContainer pieceLayer;
	protected FSprite shadowSprite;
	
	protected FSprite selectedPieceHighlight;
	
	// Tween configs
	protected GoTweenConfig removePieceTweenConfig;
	/// <summary>
	/// Maps each removal tween's id to its piece so the shared onComplete callback can tell which
	/// piece to detach.
	/// </summary>
	protected Dictionary<int, ScavengeBoardPiece> tweenedPiecesToRemoveDictionary;
	protected int nextRemoveTweenId = 0;
	
	/// <summary>
	/// Reused list of the distinct sounds in one removal batch.
	/// </summary>
	protected List<string> soundPlayList;
	
	public ScavengeBoard(int size, ScavengeMiniGame parent) {
		this.size = size;
		// The board is 320 units across, so for size 8 each cell is 40 units and its centre sits
		// 20 units in from the cell's edges.
		this.pieceSize = 320.0f / size;
		this.halfPieceSize = 160.0f / size;
		
		this.parent = parent;
		
		pieces = new ScavengeBoardPiece[size,size];
		matched = new bool[size,size];
		for (int i = 0; i < size; ++i) {
			for (int j = 0; j < size; ++j) {
				pieces[i,j] = null;
				matched[i,j] = false;
			}
		}
		
		settled = false;
		selectedPieceCoordinates = new Point();
		
		touchRect = new Rect(-160, -160, 320, 320);
		
		// Display
		backgroundLayer = new FContainer();
		this.AddChild(backgroundLayer);
		pieceLayer = new FContainer();
		this.AddChild(pieceLayer);
		
		// Tweens
		removePieceTweenConfig = new GoTweenConfig();
		removePieceTweenConfig.setDelay(0.0f);
		removePieceTweenConfig.floatProp("scale", 0.0f);
		removePieceTweenConfig.floatProp("rotation", 90.0f);
		removePieceTweenConfig.floatProp("alpha", 0.0f);
		removePieceTweenConfig.setEaseType(GoEaseType.Linear);
		// One config serves every removal tween: over the duration given at each Go.to call, the
		// piece shrinks to nothing, turns to 90 degrees and fades, then RemovePiece detaches it.
		removePieceTweenConfig.onComplete(RemovePiece);
		tweenedPiecesToRemoveDictionary = new Dictionary<int, ScavengeBoardPiece>();
		
		soundPlayList = new List<string>();
		
		// Draw background
		FAtlasElement backgroundElement = Futile.atlasManager.GetElementWithName(parent.GetTheme().GetBackgroundName());
		// A tiling count of 1 draws one sprite scaled to the board's height; otherwise count×count
		// tiles are laid from the top left, e.g. count 4 gives 80-unit tiles with the first
		// centred at (-120, 120).
		if (parent.GetTheme().GetBackgroundTilingCount() == 1) {
			FSprite background = new FSprite(backgroundElement);
			background.scale = 320.0f / background.height;
			background.color = parent.GetTheme().GetBackgroundColor();
			backgroundLayer.AddChild(background);
		} else {
			float tileWidth = 320.0f / parent.GetTheme().GetBackgroundTilingCount();
			float halfTileWidth = tileWidth * 0.5f;
			for (int i = 0; i < parent.GetTheme().GetBackgroundTilingCount(); ++i) {
				for (int j = 0; j < parent.GetTheme().GetBackgroundTilingCount(); ++j) {
					FSprite background = new FSprite(backgroundElement);
					background.x = -160.0f + halfTileWidth + (i * tileWidth);
					background.y = 160.0f - halfTileWidth - (j * tileWidth);
					background.color = parent.GetTheme().GetBackgroundColor();
					background.scale = tileWidth / background.height;
					backgroundLayer.AddChild(background);
				}
			}
		}
		
		// Shadow
		shadowSprite = new FSprite("scavenge_shadow");
		// HandleTouch converts touches through this sprite and multiplies by 4, which relies on
		// this scale and on the sprite staying at the origin.
		shadowSprite.scale = 4.0f;
		backgroundLayer.AddChild(shadowSprite);
	}
	
	public override void HandleAddedToStage() {
		base.HandleAddedToStage();
		// Touch callbacks arrive only between this registration and the one removed in
		// HandleRemovedFromStage.
		Futile.touchManager.AddSingleTouchTarget(this);
	}
	
	public override void HandleRemovedFromStage() {
		base.HandleRemovedFromStage();
		Futile.touchManager.RemoveSingleTouchTarget(this);
	}
	
	public void HandleUpdate() {
		if (paused) {
			return;
		}
		
		// In state 0 nothing falls, swaps or animates.
		if (parent.GetState() == 0) {
			return;
		}
		
		bool allSettled = true;
		if (!settled) {
			for (int i = 0; i < size; ++i) {
				for (int j = 0; j < size; ++j) {
					// Rows are visited from the bottom up; minY is the resting centre of row
					// pieceY, e.g. size 8 puts row 7 at -140 and row 0 at 140.
					int pieceY = size - j - 1;
					ScavengeBoardPiece thePiece = pieces[i,pieceY];
					if (thePiece != null) {
						float minY = 160.0f - ((pieceY + 1) * pieceSize) + halfPieceSize;
						
						float pieceYOver = thePiece.y - minY;
						if (pieceYOver > 0.0f) {
							// Pieces fall at 300 units per second, clamped so they stop exactly at
							// minY rather than passing it.
							float fallDistance = (FALL_PER_SECOND * Time.deltaTime);
							if (fallDistance > pieceYOver) {
								fallDistance = pieceYOver;
							}
							
							thePiece.y -= fallDistance;
							if (thePiece.y > minY) {
								allSettled = false;
							}
						}
						
						// A piece stays hidden while its lower edge is still above the board's top
						// edge, so pieces stacked above by Fill appear as they slide in.
						if (thePiece.y > 160.0f + halfPieceSize) {
							thePiece.isVisible = false;
						} else {
							thePiece.isVisible = true;
						}
					}
				}
			}
			
			// If all pieces have settled, check for matches while the game is in play
			if (allSettled) {
				settled = true;
				// Runs are only looked for in state 1; in other states the board just comes to
				// rest.
				if (parent.GetState() == 1) {
					CheckForMatchesAndRemove();
				}
			}
		} else if (swapping) {
			swappingCountdown -= Time.deltaTime;
			// lerpTowardEnd runs from 1 down to 0 over the slide, so each piece moves from its own
			// cell to the other's; with 0.15 s left both are halfway.
			float lerpTowardEnd = (swappingCountdown / SWAP_INTERVAL_SECONDS);
			if (lerpTowardEnd < 0.0f) {
				lerpTowardEnd = 0.0f;
			} else if (lerpTowardEnd > 1.0f) {
				lerpTowardEnd = 1.0f;
			}
			float lerpTowardStart = 1.0f - lerpTowardEnd;
			
			float targetPositionX = swapPieceCoordinates.x * lerpTowardEnd;
			float targetPositionY = swapPieceCoordinates.y * lerpTowardEnd;
			targetPositionX += selectedPieceCoordinates.x * lerpTowardStart;
			targetPositionY += selectedPieceCoordinates.y * lerpTowardStart;
			
			targetPositionX *= pieceSize;
			targetPositionY *= pieceSize;
			
			// Grid coordinates become positions the same way Fill and SettlePieces place cell
			// centres, with y flipped so row 0 is at the top.
			pieces[swapPieceCoordinates.x, swapPieceCoordinates.y].x = targetPositionX - 160 + (pieceSize * 0.5f);
			pieces[swapPieceCoordinates.x, swapPieceCoordinates.y].y = 160 - targetPositionY - (pieceSize * 0.5f);
			
			targetPositionX = selectedPieceCoordinates.x * lerpTowardEnd;
			targetPositionY = selectedPieceCoordinates.y * lerpTowardEnd;
			targetPositionX += swapPieceCoordinates.x * lerpTowardStart;
			targetPositionY += swapPieceCoordinates.y * lerpTowardStart;
			
			targetPositionX *= pieceSize;
			targetPositionY *= pieceSize;
			
			pieces[selectedPieceCoordinates.x, selectedPieceCoordinates.y].x = targetPositionX - 160 + (pieceSize * 0.5f);
			pieces[selectedPieceCoordinates.x, selectedPieceCoordinates.y].y = 160 - targetPositionY - (pieceSize * 0.5f);

			if (swappingCountdown <= 0.0f) {
				// The array entries are only exchanged once the slide ends, so until then pieces
				// still holds the old layout.
				CompleteSwap();
			}
		}
		
		// Update pieces
		for (int i = 0; i < size; ++i) {
			// Piece effects keep running during falls and swaps, but not while paused or in state
			// 0.
			for (int j = 0; j < size; ++j) {
				if (pieces[i,j] != null) {
					pieces[i,j].Update();
				}
			}
		}
	}
	
	public void HandleTouch(FTouch touch) {
		// Input is only taken in state 1 with every piece at rest and no slide under way.
		if (paused || parent.GetState() != 1 || !settled || swapping) {
			return;
		}
		
		Vector2 touchPosition = shadowSprite.GlobalToLocal(touch.position);
		touchPosition.x *= 4.0f;
		touchPosition.y *= 4.0f;

		// Board-local x and y map to column and row, with rows counted downward: for size 8, a
		// touch at (-150, 150) hits cell (0, 0), and one exactly on the right or bottom edge
		// yields index size and is rejected below.
		int tileX = (int)((touchPosition.x + 160) / pieceSize);
		int tileY = (int)((160 - touchPosition.y) / pieceSize);
		
		if (tileX < 0 || tileX > size - 1 || tileY < 0 || tileY > size - 1) {
			return;
		}

		// With nothing selected, only a fresh press acts; moved events are ignored here.
		if (!pieceSelected) {
			// Just tapping the begin phase of the touch
			if (touch.phase == TouchPhase.Began) {
				ScavengeBoardPiece piece = pieces[tileX, tileY];
				if (piece.IsWinning()) {
					TappedWinningPiece(tileX, tileY);
				} else if (piece.IsSpecial()) {
					TappedSpecialPiece(tileX, tileY);
				} else {
					// Select piece at tile and then exit out
					selectedPieceCoordinates.set(tileX, tileY);
					pieceSelected = true;
					pieces[tileX, tileY].SetSelected(true);
				}
			}
		} else {
			// Determine whether the piece is adjacent to the selected one
			if (tileX == selectedPieceCoordinates.x && tileY == selectedPieceCoordinates.y) {
				// Only a fresh press on the selected piece deselects it; moved events over it
				// change nothing.
				if (touch.phase == TouchPhase.Began) {
					// If the same piece was touched again, deselect it
					pieceSelected = false;
					pieces[selectedPieceCoordinates.x, selectedPieceCoordinates.y].SetSelected(false);
				}
			} else {
				// Any event over a different cell, moved ones included, ends the current
				// selection, so dragging from the selected piece onto a neighbour swaps without
				// lifting the finger.
				pieceSelected = false;
				pieces[selectedPieceCoordinates.x, selectedPieceCoordinates.y].SetSelected(false);
				
				int offsetX = tileX - selectedPieceCoordinates.x;
				int offsetY = tileY - selectedPieceCoordinates.y;
				
				bool adjacent = false;
				
				// Is it above or below the selected one
				if (offsetX == 0) {
					if (offsetY == 1 || offsetY == -1) {
						adjacent = true;
					}
				}
				
				// Is it to the left or right of the selected one
				if (offsetY == 0) {
					if (offsetX == 1 || offsetX == -1) {
						adjacent = true;
					}
				}
				
				// Only orthogonal neighbours swap: offsets such as (1, 0) or (0, -1) qualify,
				// while diagonals such as (1, 1) select the touched piece instead.
				if (adjacent) { // Swap pieces
					swapPieceCoordinates.set(selectedPieceCoordinates.x + offsetX, selectedPieceCoordinates.y + offsetY);
					swapping = true;
					swappingCountdown = SWAP_INTERVAL_SECONDS;
				} else { // Select that piece instead
					selectedPieceCoordinates.set(tileX, tileY);
					pieceSelected = true;
					pieces[tileX, tileY].SetSelected(true);
				}
			}
		}
	}
	
	public void Pause() {
		paused = true;
	}
	
	public void Resume() {
		paused = false;
	}

	/// <summary>
	/// New pieces go into the empty cells at the top of each column, so gaps must already have been
	/// pushed upward by DropPiecesToFillGaps.
	/// </summary>
	public void Fill() {
		float x = 0.0f;
		float y = 0.0f;
		
		ScavengeBoardPiece special = parent.GetSpecialPiece();
		
		// Random.Range with ints excludes its upper bound, so countdown picks one of the empty
		// cells in fill order (columns left to right, bottom up within each); countdown 0 makes
		// the special piece the first new piece.
		int countdown = 0;
		if (special != null) {
			// Determine at what piece the special one will appear
			int nullPieceCount = size * size;
			
			// Deduct existing pieces
			for (int i = 0; i < size; ++i) {
				nullPieceCount -= GetColumnPieceCount(i);
			}
			
			// Select a value that's now between 0 and nullPieceCount
			countdown = Random.Range(0, nullPieceCount);
		}
		
		for (int i = 0; i < size; ++i) {
			int pieceCount = size - GetColumnPieceCount(i);
			
			if (pieceCount > 0) {
				settled = false;
			}
			
			x = -160.0f + halfPieceSize + (i * pieceSize);
				
			for (int j = 0; j < pieceCount; ++j) {
				ScavengeBoardPiece next;
				if (special != null && countdown == 0) {
					next = special;
					special = null;
				} else {
					next = parent.GetTheme().GeneratePiece(parent.GetDifficulty());
					--countdown;
				}
				
				// New pieces are stacked above the board, starting half a cell over its top edge,
				// and j 0 goes into the lowest empty row; for size 8 with three empty cells, rows
				// 2, 1 and 0 start at y 180, 220 and 260.
				y = 160.0f + halfPieceSize + (j * pieceSize);
					
				next.x = x;
				next.y = y;
				// Piece art is laid out in a 128-unit cell, so this makes it fill one board cell.
				next.scale = pieceSize / 128.0f;
				next.isVisible = false;
				pieces[i,pieceCount - j - 1] = next;
				
				pieceLayer.AddChild(next);
			}
		}
	}
	
	public void FillSettled() {
		// First, fill the board without matches because things will be deemed settled and won't need to be refreshed again
		FillWithoutMatches();
		
		// Then, everything is the right place, so settle the pieces
		SettlePieces();
	}
	
	public void FillWithoutMatches() {
		bool filled = false;
		int resetCount = 0;
		// Makes at most 21 attempts, since each refill after a removal can bring new runs; it
		// stops as soon as a fill has none.
		while (!filled && resetCount <= 20) {
			++resetCount;
			
			Fill();
			
			int match = CheckForMatches();
			if (match == 0) {
				filled = true;
			} else {
				RemoveMatchingPieces(false);
				DropPiecesToFillGaps();
			}
		}
		
		// Move the pieces above the screen again
		for (int i = 0; i < size; ++i) {
			for (int j = 0; j < size; ++j) {
				// Every cell is expected to hold a piece here; pieces keep their order, with the
				// bottom row at 180 and each row above one cell higher, so they fall in unless
				// SettlePieces snaps them into place.
				pieces[i,j].y = 180.0f + ((size - j - 1) * pieceSize);
			}
		}
	}
	
	public void DiscardPieces() {
		for (int i = 0; i < size; ++i) {
			for (int j = 0; j < size; ++j) {
				// Every piece is tweened out with the removal config, but its array entry is left
				// in place.
				GoTween removeTween = Go.to(pieces[i,j], 0.75f, removePieceTweenConfig);
				removeTween.id = nextRemoveTweenId++;
				removeTween.autoRemoveOnComplete = true;
				tweenedPiecesToRemoveDictionary[removeTween.id] = pieces[i,j];
				// Moving the piece to the back draws it under pieces that are not being removed.
				pieceLayer.AddChildAtIndex(pieces[i,j], 0);
			}
		}
	}
	
	public int GetSize() {
		return size;
	}
	
	public bool IsSettled() {
		return settled;
	}
	
	public bool IsSwapping() {
		return swapping;
	}
	
	protected void TappedWinningPiece(int tileX, int tileY) {
		parent.CollectedWinningPiece(pieces[tileX, tileY]);
		// The winning piece is removed and its column dropped, but nothing refills the gap at the
		// top of that column here.
		matched[tileX, tileY] = true;
		RemoveMatchingPieces(false);
	}
	
	protected void TappedSpecialPiece(int tileX, int tileY) {
		parent.CollectedSpecialPiece(pieces[tileX, tileY]);
		matched[tileX, tileY] = true;
		RemoveMatchingPieces(false);
		DropPiecesToFillGaps();
		Fill();
	}
	
	protected void CompleteSwap() {
		swapping = false;
		
		// The pieces stay in their exchanged cells whether or not a run forms.
		ScavengeBoardPiece swapper = pieces[selectedPieceCoordinates.x,selectedPieceCoordinates.y];
		pieces[selectedPieceCoordinates.x,selectedPieceCoordinates.y] = pieces[swapPieceCoordinates.x,swapPieceCoordinates.y];
		pieces[swapPieceCoordinates.x,swapPieceCoordinates.y] = swapper;
		
		CheckForMatchesAndRemove();
	}
	
	protected int GetColumnPieceCount(int column) {
		int count = 0;
		for (int i = 0; i < size; ++i) {
			if (pieces[column,i] != null) {
				++count;
			}
		}
		return count;
	}
	
	protected void DropPiecesToFillGaps() {
		// Each empty cell, from the bottom row up, pulls down the nearest piece above it, so gaps
		// collect at the top: a column [A, null, B, null] read top to bottom becomes [null, null,
		// A, B]. Only the array changes; the sprites keep their y, and HandleUpdate lets them fall
		// to their new rows.
		for (int x = 0; x < size; ++x) {
			for (int y = size - 1; y > 0; --y) {
				if (pieces[x, y] == null) {
					for (int yCh = y - 1; yCh >= 0; --yCh) {
						if (pieces[x, yCh] != null) {
							pieces[x, y] = pieces[x, yCh];
							pieces[x, yCh] = null;
							break;
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Snaps every piece to its cell's resting centre at once, with no fall.
	/// </summary>
	protected void SettlePieces() {
		for (int i = 0; i < size; ++i) {
			for (int j = 0; j < size; ++j) {
				int pieceY = size - j - 1;
				ScavengeBoardPiece thePiece = pieces[i, pieceY];
				if (thePiece != null) {
					float minY = 160.0f - ((pieceY + 1) * pieceSize) + halfPieceSize;

					thePiece.y = minY;
					thePiece.isVisible = true;
				}
			}
		}
		settled = true;
	}
	
	public int CheckForMatches() {
		int matchCount = 0;
		
		// Flags are cleared first so the count covers only the current layout.
		for (int i = 0; i < size; ++i) {
		  for (int j = 0; j < size; ++j) {
			matched[i,j] = false;
		  }
		}
		
		// Check for matches of three, and the resulting piece is not a special goal piece
		for (int i = 0; i < size; ++i) {
		  for (int j = 0; j < size; ++j) {
			// Each cell is read without a null check, so the board must be full; special pieces
			// never start or extend a run.
			ScavengeBoardPiece current = pieces[i,j];
			if (!current.IsSpecial()) {
			  int count = 1;
			  
			  for (int k = i + 1; k < size; ++k) {
				if (!pieces[k,j].IsSpecial() && pieces[k,j].GetPieceType() == current.GetPieceType()) {
				  ++count;
				} else {
				  break;
				}
			  }
			  
			  // Flagged cells are not counted again, so a run of four counts 4 even though it is
			  // also found as a run of three from its second cell, and a horizontal and a vertical
			  // run of three sharing one cell count 5.
			  if (count >= 3) {
				// Flag that matched pieces exist
				for (int k = 0; k < count; ++k) {
					if (!matched[i+k,j]) {
						++matchCount;
					}
				  matched[i+k,j] = true;
				}
			  }
			  
			  count = 1;
			  // The same scan then runs down the column.
			  for (int k = j + 1; k < size; ++k) {
				if (!pieces[i,k].IsSpecial() && pieces[i,k].GetPieceType() == current.GetPieceType()) {
				  ++count;
				} else {
				  break;
				}
			  }
			  
			  if (count >= 3) {
				// Flag that matched pieces exist
				for (int k = 0; k < count; ++k) {
					if (!matched[i,j+k]) {
						++matchCount;
					}
				  matched[i,j+k] = true;
				}
			  }
			}
		  }
		}
		
		return matchCount;
	}
	
	protected void CheckForMatchesAndRemove() {
		int matchCount = CheckForMatches();

		if (matchCount > 0) {
			// The parent is told the number of distinct matched cells before they are cleared.
			parent.PiecesMatched(matchCount);
			RemoveMatchingPieces();
			DropPiecesToFillGaps();
			Fill();
		}
	}
	
	public void RemoveMatchingPieces() {
		RemoveMatchingPieces(true);
	}
	
	protected void RemoveMatchingPieces(bool withEffects) {
		// Each distinct sound plays once per batch, however many pieces share it.
		soundPlayList.Clear();
		
		for (int i = 0; i < size; ++i) {
		  for (int j = 0; j < size; ++j) {
			if (matched[i,j]) {
				if (withEffects) {
					GoTween removeTween = Go.to(pieces[i,j], 0.75f, removePieceTweenConfig);
					removeTween.id = nextRemoveTweenId++;
					removeTween.autoRemoveOnComplete = true;
					tweenedPiecesToRemoveDictionary[removeTween.id] = pieces[i,j];
					// A tweened piece stays in pieceLayer, behind the others, until RemovePiece
					// runs.
					pieceLayer.AddChildAtIndex(pieces[i,j], 0);
				} else {
					pieces[i,j].RemoveFromContainer();
				}
				
				string thisSound = ScavengeBoardPiece.SOUND_EFFECT[pieces[i,j].GetPieceType()];
				if (!soundPlayList.Contains(thisSound)) {
					soundPlayList.Add(thisSound);
				}
				
				pieces[i,j] = null;
			}
		  }
		}
		
		if (withEffects) {
			for (int i = 0; i < soundPlayList.Count; ++i) {
				parent.GetSoundPlayer().Play(soundPlayList[i], 1.0f);
			}
		}
		
		// Clearing settled makes HandleUpdate drop the remaining pieces into the gaps.
		settled = false;
		DropPiecesToFillGaps();
	}
	
	protected void RemovePiece(AbstractGoTween tween) {
		ScavengeBoardPiece piece = null;
		// The map entry is removed whether or not a piece was found, so each tween id is used
		// once.
		tweenedPiecesToRemoveDictionary.TryGetValue(tween.id, out piece);
		if (piece != null) {
			piece.RemoveFromContainer();
		}
		tweenedPiecesToRemoveDictionary.Remove(tween.id);
	}
	
	public virtual bool HandleSingleTouchBegan(FTouch touch) {
		// Returning true claims the touch, which is how moved events reach HandleSingleTouchMoved;
		// a hidden or unstaged board declines it.
		if (!isVisible || _stage == null) {
			return false;
		}
		
		Vector2 localPoint = GlobalToLocal(touch.position);
		
		if (touchRect.Contains(localPoint)) {
			HandleTouch(touch);
			return true;
		}
		
		return false;
	}

	public virtual void HandleSingleTouchMoved(FTouch touch) {
		Vector2 localPoint = GlobalToLocal(touch.position);
		
		// Moved touches are forwarded too, which lets a drag finish a swap.
		if (touchRect.Contains(localPoint)) {
			HandleTouch(touch);
		}
	}

	/// <summary>
	/// Lifting the finger does not clear a selection.
	/// </summary>
	public virtual void HandleSingleTouchEnded(FTouch touch) {
		
	}

	public virtual void HandleSingleTouchCanceled(FTouch touch) {

	}
}
