/*
 * Runs the between-levels shop and the death menu as frame-by-frame state machines on shared RGame
 * fields. Each call advances pause_timer by one frame time and switches on pause_state. In the
 * shop, pause_state 0 builds the UI, 1 runs one sub-state machine per player in player_shop_state,
 * and 2 tears the shop down once every active player has finished. Every purchase is checked by a
 * CanX method against total_gold and a price table indexed by difficulty, then re-checked by the
 * buying method before AddTotalGold takes the cost. Player 0's row and column are mirrored into
 * menu_selection each frame, and MouseSelectUpdate writes it back, so the mouse drives only player
 * 0.
 */
using UnityEngine;

namespace Ralvelia{
public partial class RGame{

public void ShopMenu(){
	// When the mouse changed menu_selection, decode it back into player 0's row and column, the
	// inverse of the encoding each state writes below.
	if(MouseSelectUpdate()){
			if(player_shop_state[0] == 1){
				// On the unlock screen, 0–9 are row 0 columns, 10–19 are row 1 columns (13 gives
				// row 1, column 3), and 20 or more is the exit row 2.
				if(menu_selection >= 20){
					player_shop_row[0] = 2;
				}else if(menu_selection < 10){//Unlock Upgrades
					player_shop_row[0] = 0;
					player_shop_selection[0] = menu_selection;
				}else{
					player_shop_row[0] = 1;
					player_shop_selection[0] = menu_selection - 10;
				}
			}else if(player_shop_state[0] == 7){
				// On the item screen, 0–3 are item columns on row 0 and 4 is the exit row.
				if(menu_selection >= 4){
					player_shop_row[0] = 1;
				}else if(menu_selection < 4){
					player_shop_row[0] = 0;
					player_shop_selection[0] = menu_selection;
				}
			}else{
				// Every other screen is a plain vertical list, so the selection is the row itself.
				player_shop_row[0] = menu_selection;
			}
		}
	
	Vector2 pos = SCREEN_CENTER;
	pause_timer += FRAMETIME_ACTUAL;
	
	switch(pause_state){
		case 0:
			// shop_bg_ui is kept because AddItem, ChangeShip and UnlockUpgrade flash this backdrop
			// through anim_state4. All MAX_PLAYERS slots are reset, not just the active ones, so
			// no state carries over from an earlier visit.
			shop_bg_ui = ui_manager[2].CreateUIElement(pos, 1000, UIElementType.SHOP_BACKDROP);
			for(int i = 0; i < PlayerManager.MAX_PLAYERS; i += 1){
				player_shop_state[i] = 0;
				player_shop_ui[i] = -1;
			}
			if(player_manager.num_players == 1){
				ui_manager[2].CreateUIElement(pos + Vector2.up * 113, 4500, UIElementType.SHOP_HELP);
			}
			pause_state = 1;
			break;
		case 1:
		
			// Counts players sitting in idle state 5 this frame; it restarts at zero on every
			// call.
			int locked = 0;
			for(int i = 0; i < player_manager.num_players; i += 1){
				switch(player_shop_state[i]){
					case 0:
						// The player must be assigned before PostInitialize runs. New game plus
						// skips the unlock screen and opens on the four-row menu (state 10).
						player_shop_ui[i] = ui_manager[2].CreateUIElement(pos, 4000, UIElementType.SHOP_PLAYER);
						ui_manager[2].ui_element[player_shop_ui[i]].player = player_manager.player[i];
						ui_manager[2].ui_element[player_shop_ui[i]].PostInitialize();
						if(new_game_plus){
							player_shop_state[i] = 10;
						}else{
							player_shop_state[i] = 1;
						}
						player_shop_selection[i] = 0;
						player_shop_row[i] = 0;
						break;
					case 1:
						//Unlock Upgrades
						if(i == 0){
							if(player_shop_row[i] < 2){
								// Encodes row and column as row*10+column, with the exit row fixed
								// at 20. Row 1, column 3 gives 13, matching the decoding at the
								// top.
								menu_selection = player_shop_selection[i] + player_shop_row[i]*10;
							}else{
								menu_selection = 20;
							}
						}
						// Refreshed every frame so the points passed to TogglePlayerUpgrade
						// reflect the current upgrade levels.
						CalculatePointsRemaining(i);
						if(input.PushedMenuRight()){
							if(player_shop_row[i] < 2){
								// Ten columns wrap around; adding 9 mod 10 steps left without a
								// negative remainder (0 goes to 9). Left and right do nothing on
								// the exit row.
								player_shop_selection[i] = (player_shop_selection[i] + 1) % 10;
								audio.PlayCue(20);
							}
						}else if(input.PushedMenuLeft()){
							if(player_shop_row[i] < 2){
								player_shop_selection[i] = (player_shop_selection[i] + 9) % 10;
								audio.PlayCue(20);
							}
						}else if(input.PushedMenuUp()){
							// Adding 2 mod 3 steps up through the three rows, so row 0 wraps to
							// row 2.
							player_shop_row[i] = (player_shop_row[i] + 2) % 3;
							audio.PlayCue(20);
						}else if(input.PushedMenuDown()){
							player_shop_row[i] = (player_shop_row[i] + 1) % 3;
							audio.PlayCue(20);
						}else if(input.PushedSelect()){
							// On the exit row, Select returns to the four-row menu. On a tier
							// already covered by upgrade_unlocks, it toggles that tier. Otherwise
							// the row is saved in old_selection and the player moves to the
							// confirm screen if gold suffices, or to the fail screen if not.
							if(player_shop_row[i] > 1){
								player_shop_state[i] = 10;
								player_shop_row[i] = 0;
								audio.PlayCue(19);
								ui_manager[2].ui_element[player_shop_ui[i]].anim_state3 = 1.0f;
							}else if(upgrade_unlocks[player_shop_selection[i]] > player_shop_row[i]){
								TogglePlayerUpgrade(player_shop_selection[i], player_shop_row[i], player_points_remaining[i], player_manager.player[i]);
							}else{
								old_selection[i] = player_shop_row[i];
								if(CanUnlock(player_shop_selection[i])){
									player_shop_state[i] = 2;
									player_shop_row[i] = 0;
									audio.PlayCue(19);
								}else{
									player_shop_state[i] = 4;
									audio.PlayCue(18);
								}
								ui_manager[2].ui_element[player_shop_ui[i]].anim_state3 = 1.0f;
							}
						}else if(input.PushedBack()){
							player_shop_state[i] = 10;
							player_shop_row[i] = 0;
							audio.PlayCue(19);
							ui_manager[2].ui_element[player_shop_ui[i]].anim_state3 = 1.0f;
						}
						
						break;
					// Unlock confirm: a two-row yes/no list where row 0 confirms, so up and down
					// both just flip the row.
					case 2:
						//Unlock Check
						if(i == 0){
							menu_selection = player_shop_row[i];
						}
						if(input.PushedMenuUp()){
							player_shop_row[i] = (player_shop_row[i] + 1) % 2;
							audio.PlayCue(20);
						}else if(input.PushedMenuDown()){
							player_shop_row[i] = (player_shop_row[i] + 1) % 2;
							audio.PlayCue(20);
						}else if(input.PushedSelect()){
							if(player_shop_row[i] == 0){
								// UnlockUpgrade re-checks gold; on success the player returns to
								// the unlock screen on the row saved before the prompt.
								if(UnlockUpgrade(player_shop_selection[i])){
									player_shop_row[i] = old_selection[i];
									player_shop_state[i] = 1;
									audio.PlayCue((int)GlobalGame.Cue.menu_select);
								}else{
									player_shop_state[i] = 4;
									audio.PlayCue(18);
								}
							}else{
								player_shop_row[i] = old_selection[i];
								player_shop_state[i] = 1;
								ui_manager[2].ui_element[player_shop_ui[i]].anim_state3 = 1.0f;
								audio.PlayCue(19);
							}
						}else if(input.PushedBack()){
							player_shop_row[i] = old_selection[i];
							player_shop_state[i] = 1;
							ui_manager[2].ui_element[player_shop_ui[i]].anim_state3 = 1.0f;
							audio.PlayCue(19);
						}
						break;
					// Entered from the four-row menu when points are unspent. Row 0 goes back to
					// the unlock screen at column 0; row 1 finishes anyway and goes idle (state
					// 5).
					case 3:
						if(i == 0){
							menu_selection = player_shop_row[i];
						}
						if(input.PushedMenuUp()){
							player_shop_row[i] = (player_shop_row[i] + 1) % 2;
							audio.PlayCue(20);
						}else if(input.PushedMenuDown()){
							player_shop_row[i] = (player_shop_row[i] + 1) % 2;
							audio.PlayCue(20);
						}else if(input.PushedSelect()){
							if(player_shop_row[i] == 0){
								player_shop_state[i] = 1;
								player_shop_row[i] = 0;
								player_shop_selection[i] = 0;
								ui_manager[2].ui_element[player_shop_ui[i]].anim_state3 = 1.0f;
								audio.PlayCue(19);
							}else{
								player_shop_state[i] = 5;
								ui_manager[2].ui_element[player_shop_ui[i]].anim_state3 = 1.0f;
								audio.PlayCue(19);
							}
						}else if(input.PushedBack()){
							player_shop_state[i] = 1;
							player_shop_row[i] = 0;
							player_shop_selection[i] = 0;
							ui_manager[2].ui_element[player_shop_ui[i]].anim_state3 = 1.0f;
							audio.PlayCue(19);
						}
						
						break;
					// Fail notice: the row is forced to 0 every frame because only one dismiss
					// option exists, and either Select or Back restores the saved row.
					case 4:
						//Fail Unlock Check
						player_shop_row[i] = 0;
						if(i == 0){
							menu_selection = player_shop_row[i];
						}
						if(input.PushedSelect() || input.PushedBack()){
							player_shop_row[i] = old_selection[i];
							player_shop_state[i] = 1;
							ui_manager[2].ui_element[player_shop_ui[i]].anim_state3 = 1.0f;
							audio.PlayCue(19);
						}
						break;
					// Idle means finished with the shop. No input is read, so the player stays
					// here until everyone is idle.
					case 5:
						//Idle State
						if(i == 0){
							menu_selection = player_shop_row[i];
						}
						locked += 1;
						break;
					case 6:
						//Locked
						break;
					// Item screen: row 0 holds four items, row 1 is exit. Player 0's selection is
					// encoded as the column, or 4 for exit.
					case 7:
						//Buy Items
						if(i == 0){
							if(player_shop_row[i] < 1){
								menu_selection = player_shop_selection[i];
							}else{
								menu_selection = 4;
							}
						}
						if(input.PushedMenuRight()){
							
							if(player_shop_row[i] == 0){
								player_shop_selection[i] = (player_shop_selection[i] + 1) % 4;
								audio.PlayCue(20);
							}
						}else if(input.PushedMenuLeft()){
							if(player_shop_row[i] == 0){
								player_shop_selection[i] = (player_shop_selection[i] + 3) % 4;
								audio.PlayCue(20);
							}
						}else if(input.PushedMenuUp()){
							player_shop_row[i] = (player_shop_row[i] + 1) % 2;	
							audio.PlayCue(20);
						}else if(input.PushedMenuDown()){
							player_shop_row[i] = (player_shop_row[i] + 1) % 2;	
							audio.PlayCue(20);
						}else if(input.PushedSelect()){
							if(player_shop_row[i] > 0){
								player_shop_state[i] = 10;
								player_shop_row[i] = 0;
								audio.PlayCue(19);
								ui_manager[2].ui_element[player_shop_ui[i]].anim_state3 = 1.0f;
							}else if(CanIncreaseItem(player_shop_selection[i], player_manager.player[i])){
								old_selection[i] = player_shop_row[i];
								if(CanBuyItem(player_shop_selection[i])){
									player_shop_state[i] = 8;
									player_shop_row[i] = 0;
									audio.PlayCue(19);
								}else{
									player_shop_state[i] = 9;
									audio.PlayCue(18);
								}
								ui_manager[2].ui_element[player_shop_ui[i]].anim_state3 = 1.0f;
							}
						}else if(input.PushedBack()){
							player_shop_state[i] = 10;
							player_shop_row[i] = 0;
							audio.PlayCue(19);
							ui_manager[2].ui_element[player_shop_ui[i]].anim_state3 = 1.0f;
						}
						break;
					case 8:
						//Buy Check
						if(i == 0){
							menu_selection = player_shop_row[i];
						}
						if(input.PushedMenuUp()){
							player_shop_row[i] = (player_shop_row[i] + 1) % 2;
							audio.PlayCue(20);
						}else if(input.PushedMenuDown()){
							player_shop_row[i] = (player_shop_row[i] + 1) % 2;
							audio.PlayCue(20);
						}else if(input.PushedSelect()){
							if(player_shop_row[i] == 0){
								// AddItem re-checks gold, so gold spent between frames sends the
								// player to the fail screen instead.
								if(AddItem(player_shop_selection[i], player_manager.player[i])){
									player_shop_state[i] = 7;
									player_shop_row[i] = old_selection[i];
									audio.PlayCue((int)GlobalGame.Cue.menu_select);
								}else{
									player_shop_state[i] = 9;
									audio.PlayCue(18);
								}
								ui_manager[2].ui_element[player_shop_ui[i]].anim_state3 = 1.0f;
							}else{
								player_shop_state[i] = 7;
								player_shop_row[i] = old_selection[i];
								ui_manager[2].ui_element[player_shop_ui[i]].anim_state3 = 1.0f;
								audio.PlayCue(19);
							}
						}else if(input.PushedBack()){
							player_shop_state[i] = 7;
							player_shop_row[i] = old_selection[i];
							ui_manager[2].ui_element[player_shop_ui[i]].anim_state3 = 1.0f;
							audio.PlayCue(19);
						}
						
						break;
					case 9:
						//Buy Fail
						player_shop_row[i] = 0;
						if(i == 0){
							menu_selection = player_shop_row[i];
						}
						if(input.PushedSelect() || input.PushedBack()){
							player_shop_state[i] = 7;
							player_shop_row[i] = old_selection[i];
							ui_manager[2].ui_element[player_shop_ui[i]].anim_state3 = 1.0f;
							audio.PlayCue(19);
						}
						break;
					case 10:
						if(i == 0){
							menu_selection = player_shop_row[i];
						}
						if(input.PushedMenuUp()){
							// Four rows: 0 unlocks, 1 items, 2 ship, 3 finish. Adding 3 mod 4
							// steps up with wraparound.
							player_shop_row[i] = (player_shop_row[i] + 3) % 4;
							audio.PlayCue(20);
						}else if(input.PushedMenuDown()){
							player_shop_row[i] = (player_shop_row[i] + 1) % 4;
							audio.PlayCue(20);
						}else if(input.PushedSelect()){
							if(player_shop_row[i] == 0){
								player_shop_state[i] = 1;
								player_shop_row[i] = 0;
								player_shop_selection[i] = 0;
								audio.PlayCue(19);
							}else if(player_shop_row[i] == 1){
								player_shop_state[i] = 7;
								player_shop_row[i] = 0;
								player_shop_selection[i] = 0;
								audio.PlayCue(19);
							}else if(player_shop_row[i] == 2){
								player_shop_state[i] = 11;
								// The ship list opens with its row preset to the player's current
								// shape.
								player_shop_row[i] = player_manager.player[i].shape;
								audio.PlayCue(19);
							}else if(player_shop_row[i] == 3){
								// Finishing with unspent points opens the warning (state 3)
								// instead of going straight to idle.
								if(player_points_remaining[i] > 0){
									player_shop_state[i] = 3;
									audio.PlayCue(18);
								}else{
									player_shop_state[i] = 5;
									audio.PlayCue(19);
								}
								player_shop_row[i] = 0;
							}
							ui_manager[2].ui_element[player_shop_ui[i]].anim_state3 = 1.0f;
						}else if(input.PushedBack()){
							// Back from this menu follows the same finish rule as row 3.
							if(player_points_remaining[i] > 0){
								player_shop_state[i] = 3;
								audio.PlayCue(18);
							}else{
								player_shop_state[i] = 5;
								audio.PlayCue(19);
							}
							ui_manager[2].ui_element[player_shop_ui[i]].anim_state3 = 1.0f;
						}
						
						break;
					case 11:
						//Ship Menu
						if(i == 0){
							menu_selection = player_shop_row[i];
						}
						if(input.PushedMenuUp()){
							// Five rows: 0–3 are ships and 4 is exit.
							player_shop_row[i] = (player_shop_row[i] + 4) % 5;
							audio.PlayCue(20);
						}else if(input.PushedMenuDown()){
							player_shop_row[i] = (player_shop_row[i] + 1) % 5;
							audio.PlayCue(20);
						}else if(input.PushedSelect()){
							// Choosing the ship already in use does nothing. Choosing any other
							// ship saves it in old_selection for the confirm step.
							if(player_shop_row[i] == player_manager.player[i].GetPlayerConfig()){
							}else if(player_shop_row[i] < 4){
								old_selection[i] = player_shop_row[i];
								if(CanChangeShip()){
									player_shop_row[i] = 0;
									player_shop_state[i] = 12;
									audio.PlayCue(19);
								}else{
									player_shop_row[i] = 0;
									player_shop_state[i] = 13;
									audio.PlayCue(18);
								}
								ui_manager[2].ui_element[player_shop_ui[i]].anim_state3 = 1.0f;
							}else{
								player_shop_row[i] = 0;
								player_shop_state[i] = 10;
								audio.PlayCue(19);
								ui_manager[2].ui_element[player_shop_ui[i]].anim_state3 = 1.0f;
							}
						}
						// Back is tested by its own if statement, not as part of the Select chain,
						// so it is read even on a frame where Select was also handled.
						if(input.PushedBack()){
							player_shop_row[i] = 0;
							player_shop_state[i] = 10;
							audio.PlayCue(19);
							ui_manager[2].ui_element[player_shop_ui[i]].anim_state3 = 1.0f;
						}
						break;
					case 12:
						//Ship Check
						if(i == 0){
							menu_selection = player_shop_row[i];
						}
						if(input.PushedMenuUp()){
							player_shop_row[i] = (player_shop_row[i] + 1) % 2;
							audio.PlayCue(20);
						}else if(input.PushedMenuDown()){
							player_shop_row[i] = (player_shop_row[i] + 1) % 2;
							audio.PlayCue(20);
						}else if(input.PushedSelect()){
							if(player_shop_row[i] == 0){
								// old_selection holds the chosen ship; ChangeShip re-checks gold
								// before charging.
								if(ChangeShip(old_selection[i], player_manager.player[i])){
									player_shop_state[i] = 11;
									audio.PlayCue((int)GlobalGame.Cue.menu_select);
									player_shop_row[i] = old_selection[i];
								}else{
									player_shop_state[i] = 13;
									audio.PlayCue(18);
								}
								ui_manager[2].ui_element[player_shop_ui[i]].anim_state3 = 1.0f;
							}else{
								player_shop_row[i] = old_selection[i];
								player_shop_state[i] = 11;
								ui_manager[2].ui_element[player_shop_ui[i]].anim_state3 = 1.0f;
								audio.PlayCue(19);
							}
						}else if(input.PushedBack()){
							player_shop_row[i] = old_selection[i];
							player_shop_state[i] = 11;
							ui_manager[2].ui_element[player_shop_ui[i]].anim_state3 = 1.0f;
							audio.PlayCue(19);
						}
						break;
					case 13:
						//Ship Fail
						player_shop_row[i] = 0;
						if(i == 0){
							menu_selection = player_shop_row[i];
						}
						if(input.PushedSelect() || input.PushedBack()){
							player_shop_row[i] = old_selection[i];
							player_shop_state[i] = 11;
							ui_manager[2].ui_element[player_shop_ui[i]].anim_state3 = 1.0f;
							audio.PlayCue(19);
						}
						break;
					default:
						break;
				}
				
				
			}
			// When every active player is idle, the shop closes on the next call, and everyone is
			// set to state 6 so no more input is read. With zero players, locked and num_players
			// are both 0, so this happens at once.
			if(locked == player_manager.num_players){
				pause_state = 2;
				for(int i = 0; i < player_manager.num_players; i += 1){
					player_shop_state[i] = 6;
				}
			}
			break;
		case 2:
			// Max health is refreshed for living players before the shop UI is destroyed and the
			// game unpaused. pause_state returns to 0 so the next visit rebuilds the UI.
			UpdatePlayerHealth();
			pause_state = 0;
			show_shop = false;
			paused = false;
			ui_manager[2].DestroyAll();
			audio.PlayCue(17);
			break;
	}
	// Runs on every call whatever the state, including right after DestroyAll.
	ui_manager[2].Update(true);
	
}

/// <summary>
/// Items: 0 one drone, 1 bomb, 2 key, 3 ten drones at ten times the drone price. Any other index
/// cannot be bought.
/// </summary>
public bool CanBuyItem(int item){
	switch(item){
		case 0:
			return total_gold >= d_drone_price[difficulty];
		case 1:
			return total_gold >= d_bomb_price[difficulty];
		case 2:
			return total_gold >= d_key_price[difficulty];
		case 3:
			return total_gold >= d_drone_price[difficulty] * 10;
		default:
			return false;
	}
}

/// <summary>
/// Caps are 99 drones and 10 bombs or keys. The ten-pack needs fewer than 90 drones, so 89 plus 10
/// reaches at most 99.
/// </summary>
public bool CanIncreaseItem(int item, Player p){
	switch(item){
		case 0:
			return p.ammo_drones < 99;
		case 1:
			return p.ammo_bombs < 10;
		case 2:
			return p.ammo_keys < 10;
		case 3:
			return p.ammo_drones < 90;
		default:
			return false;
	}
}

/// <summary>
/// One flat price per difficulty, whichever ship is chosen.
/// </summary>
public bool CanChangeShip(){
	return total_gold >= d_ship_price[difficulty];
}

/// <summary>
/// Charges the ship price, flashes the backdrop and applies the new configuration, or returns false
/// without changes if gold is short.
/// </summary>
public bool ChangeShip(int type, Player p){
	if(CanChangeShip()){
		ui_manager[2].ui_element[shop_bg_ui].anim_state4 = 1.0f;
		AddTotalGold(-d_ship_price[difficulty]);
		p.UpdatePlayerConfig(type);
		return true;
	}
	return false;
}

/// <summary>
/// Bombs and keys add to the STAT_BUY achievement counter; drone purchases do not. On success the
/// backdrop is flashed and true is returned.
/// </summary>
public bool AddItem(int item, Player p){
	if(CanBuyItem(item)){
		switch(item){
			case 0:
				p.AddDrone();
				AddTotalGold(-d_drone_price[difficulty]);
				break;
			case 1:
				p.AddBomb();
				achievements.AchieveAdd((int)Achievement.STAT_BUY);
				AddTotalGold(-d_bomb_price[difficulty]);
				break;
			case 2:
				p.AddKey();
				achievements.AchieveAdd((int)Achievement.STAT_BUY);
				AddTotalGold(-d_key_price[difficulty]);
				break;
			case 3:
				for(int i = 0; i < 10; i += 1){
					p.AddDrone();
				}
				AddTotalGold(-d_drone_price[difficulty] * 10);
				break;
			default:
				break;
		}
		ui_manager[2].ui_element[shop_bg_ui].anim_state4 = 1.0f;
		return true;
	}
	return false;
}

/// <summary>
/// Players who are not alive are skipped.
/// </summary>
public void UpdatePlayerHealth(){
	for(int i = 0; i < player_manager.num_players; i += 1){
		if(player_manager.player[i].alive){
			player_manager.player[i].UpdateMaxHealth();
		}
	}
}

public bool CanUnlock(int slot){
	
	// Cost is the difficulty multiplier times the slot's tier price: the first-tier table while
	// nothing is unlocked, otherwise the second-tier table. For example, a multiplier of 2 and a
	// tier price of 5 costs 10 gold.
	int price = d_upgrade_price[difficulty] * (upgrade_unlocks[slot] <= 0 ? upgrade1_prices[slot] : upgrade2_prices[slot]);
	
	if(total_gold >= price){
		return true;
	}
	return false;	
}

public bool UnlockUpgrade(int slot){
	if(CanUnlock(slot)){
		// The price must be computed before upgrade_unlocks is incremented, because the increment
		// switches which tier table the formula reads.
		int price = d_upgrade_price[difficulty] * (upgrade_unlocks[slot] <= 0 ? upgrade1_prices[slot] : upgrade2_prices[slot]);
		AddTotalGold(-price);	//Unlock Upgrade
		ui_manager[2].ui_element[shop_bg_ui].anim_state4 = 1.0f;
		upgrade_unlocks[slot] += 1;
		return true;
	}
	return false;
}

/// <summary>
/// Sets a slot's level, where row r stands for level r+1, and plays cue 42 when applied or 43 when
/// refused for lack of points.
/// </summary>
public void TogglePlayerUpgrade(int slot, int row, int points_remaining, Player p){
	//UPGRADE SLOTS ARE '0' = HEALTH, '1' = SPEED, '2' = SHIELD, '3' = PUSH, '4' = RAPIDFIRE, '5' = POWERFIRE, '6' = SPREADFIRE, '7' = HOMINGFIRE, '8' = STUNFIRE, '9' = DRONEFIRE
	int upgrade = GetUpgrade(slot, p);
	
	// Pressing the tier that matches the current level steps it down to row: level 2 on row 1
	// becomes 1, and level 1 on row 0 becomes 0. This needs no points.
	if(upgrade == row + 1){				//ROW CONTAINS VALUE FOR SELECTED UPGRADE COLUMN
		UpgradeSlotModify(slot, row, p);
		audio.PlayCue(42);
	}else if(row == 0){
		// Going from 0 to level 1 needs one free point. Choosing row 0 at level 2 drops to level 1
		// and frees a point without any check.
		if(upgrade == 0){
			if(points_remaining > 0){
				UpgradeSlotModify(slot, row + 1, p);
				audio.PlayCue(42);
			}else{
				audio.PlayCue(43);
			}
		}else{
			UpgradeSlotModify(slot, row + 1, p);
			audio.PlayCue(42);
		}
	}else if(upgrade == 1){
		if(points_remaining > 0){
			UpgradeSlotModify(slot, row + 1, p);
			audio.PlayCue(42);
		}else{
			audio.PlayCue(43);
		}
	}else{
		// Row 1 at level 0 is two levels. With exactly one point, the level rises only to 1 (row
		// equals 1 here).
		if(points_remaining >= 2){
			UpgradeSlotModify(slot, row + 1, p);
			audio.PlayCue(42);
		}else if(points_remaining == 1){
			UpgradeSlotModify(slot, row, p);
			audio.PlayCue(42);
		}else{
			audio.PlayCue(43);
		}
	}
}

/// <summary>
/// Writes level into the player field for slot; unknown slots are ignored.
/// </summary>
public void UpgradeSlotModify(int slot, int level, Player p){
	//UPGRADE SLOTS ARE '0' = HEALTH, '1' = SPEED, '2' = SHIELD, '3' = PUSH, '4' = RAPIDFIRE, '5' = POWERFIRE, '6' = SPREADFIRE, '7' = HOMINGFIRE, '8' = STUNFIRE, '9' = DRONEFIRE
	switch(slot){
		case 0:
			p.upgrade_health = level;
			break;
		case 1:
			p.upgrade_speed = level;
			break;
		case 2:
			p.upgrade_shield = level;
			break;
		case 3:
			p.upgrade_push = level;
			break;
		case 4:
			p.upgrade_rapid = level;
			break;
		case 5:
			p.upgrade_power = level;
			break;
		case 6:
			p.upgrade_spread = level;
			break;
		case 7:
			p.upgrade_homing = level;
			break;
		case 8:
			p.upgrade_stun = level;
			break;
		case 9:
			p.upgrade_drones = level;
			break;
		default:
			break;
	}
}

public void ModifyPlayerUpgrade(int slot, Player p){
	// Cycles the slot through 0..upgrade_unlocks[slot]. With two unlocks it goes 0→1→2→0; with
	// none, the modulus is 1 and the level stays 0. Cue 43 plays when the result is 0, including
	// for an unknown slot, and cue 42 for 1 or 2.
	int result = 0;
	//UPGRADE SLOTS ARE '0' = HEALTH, '1' = SPEED, '2' = SHIELD, '3' = PUSH, '4' = RAPIDFIRE, '5' = POWERFIRE, '6' = SPREADFIRE, '7' = HOMINGFIRE, '8' = STUNFIRE, '9' = DRONEFIRE
	switch(slot){
		case 0:
			result = p.upgrade_health = (p.upgrade_health + 1) % (upgrade_unlocks[slot] + 1);
			break;
		case 1:
			result = p.upgrade_speed = (p.upgrade_speed + 1) % (upgrade_unlocks[slot] + 1);
			break;
		case 2:
			result = p.upgrade_shield = (p.upgrade_shield + 1) % (upgrade_unlocks[slot] + 1);
			break;
		case 3:
			result = p.upgrade_push = (p.upgrade_push + 1) % (upgrade_unlocks[slot] + 1);
			break;
		case 4:
			result = p.upgrade_rapid = (p.upgrade_rapid + 1) % (upgrade_unlocks[slot] + 1);
			break;
		case 5:
			result = p.upgrade_power = (p.upgrade_power + 1) % (upgrade_unlocks[slot] + 1);
			break;
		case 6:
			result = p.upgrade_spread = (p.upgrade_spread + 1) % (upgrade_unlocks[slot] + 1);
			break;
		case 7:
			result = p.upgrade_homing = (p.upgrade_homing + 1) % (upgrade_unlocks[slot] + 1);
			break;
		case 8:
			result = p.upgrade_stun = (p.upgrade_stun + 1) % (upgrade_unlocks[slot] + 1);
			break;
		case 9:
			result = p.upgrade_drones = (p.upgrade_drones + 1) % (upgrade_unlocks[slot] + 1);
			break;
		default:
			break;
	}
	switch(result){
		case 0:
			audio.PlayCue(43);
			break;
		case 1:
			audio.PlayCue(42);
			break;
		case 2:
			audio.PlayCue(42);
			break;
	}
}

/// <summary>
/// Resets one slot's level to 0; unknown slots are ignored.
/// </summary>
public void ZeroPlayerUpgrade(int slot, Player p){
	//UPGRADE SLOTS ARE '0' = HEALTH, '1' = SPEED, '2' = SHIELD, '3' = PUSH, '4' = RAPIDFIRE, '5' = POWERFIRE, '6' = SPREADFIRE, '7' = HOMINGFIRE, '8' = STUNFIRE, '9' = DRONEFIRE
	switch(slot){
		case 0:
			p.upgrade_health = 0;
			break;
		case 1:
			p.upgrade_speed = 0;
			break;
		case 2:
			p.upgrade_shield = 0;
			break;
		case 3:
			p.upgrade_push = 0;
			break;
		case 4:
			p.upgrade_rapid = 0;
			break;
		case 5:
			p.upgrade_power = 0;
			break;
		case 6:
			p.upgrade_spread = 0;
			break;
		case 7:
			p.upgrade_homing = 0;
			break;
		case 8:
			p.upgrade_stun = 0;
			break;
		case 9:
			p.upgrade_drones = 0;
			break;
		default:
			break;
	}
}

/// <summary>
/// Unknown slots report level 0.
/// </summary>
public int GetUpgrade(int slot, Player p){
	//UPGRADE SLOTS ARE '0' = HEALTH, '1' = SPEED, '2' = SHIELD, '3' = PUSH, '4' = RAPIDFIRE, '5' = POWERFIRE, '6' = SPREADFIRE, '7' = HOMINGFIRE, '8' = STUNFIRE, '9' = DRONEFIRE
	switch(slot){
		case 0:
			return p.upgrade_health;
		case 1:
			return p.upgrade_speed;
		case 2:
			return p.upgrade_shield;
		case 3:
			return p.upgrade_push;
		case 4:
			return p.upgrade_rapid;
		case 5:
			return p.upgrade_power;
		case 6:
			return p.upgrade_spread;
		case 7:
			return p.upgrade_homing;
		case 8:
			return p.upgrade_stun;
		case 9:
			return p.upgrade_drones;
		default:
			return 0;
	}
}

/// <summary>
/// Caches the result in player_points_remaining as well as returning it; ShopMenu reads the cache
/// in states 1 and 10.
/// </summary>
public int CalculatePointsRemaining(int i){
	player_points_remaining[i] = upgrade_slots_unlocked - player_manager.player[i].TotalUpgrade();
	return player_points_remaining[i];
}

/// <summary>
/// Scans all MAX_PLAYERS slots but only counts living players. Because the check short-circuits,
/// only living players have their cached points refreshed.
/// </summary>
public bool UnusedPoints(){
	for(int i = 0; i < PlayerManager.MAX_PLAYERS; i += 1){
		if(player_manager.player[i].alive && CalculatePointsRemaining(i) > 0){
			return true;
		}
	}
	return false;
}
	

public void DeathMenu(){
	
	// The return value is ignored here, since menu_selection itself is the list row.
	MouseSelectUpdate();
	
	Vector2 pos = SCREEN_CENTER;
	pause_timer += FRAMETIME_ACTUAL;
	
	switch(pause_state){
		case 0:
			// With pause_hide set no panel is created, and pause_ui becomes -1 so the later
			// anim_state3 writes are skipped.
			if(!pause_hide){
				pause_ui = ui_manager[2].CreateUIElement(pos, 7500, UIElementType.DIED_MENU);
			}else{
				pause_ui = -1;
			}
			pause_state = 1;
			pause_timer = 0;
			menu_selection = 0;
			break;
		case 1:
			// Input is ignored until pause_timer, reset to 0 in state 0, passes 0.1.
			if(pause_timer > 0.1f){
				pause_state = 2;
			}
			break;
		case 2:
		
			if(input.PushedMenuUp()){
				menu_selection = (menu_selection + 1) % 2;
				audio.PlayCue(19);
			}else if(input.PushedMenuDown()){
				menu_selection = (menu_selection + 1) % 2;
				audio.PlayCue(19);
			}else if(input.PushedSelect()){
				// Row 0, and Back below, resume play: pause_state returns to 0, sub_state is set
				// to 1, fade_fill to 1.1, and the UI is destroyed. Row 1 opens the confirm prompt
				// (state 3), which keeps menu_selection at 1.
				if(menu_selection == 0){
					pause_state = 0;
					paused = false;
					sub_state = 1;
					fade_fill = 1.1f;
					ui_manager[2].DestroyAll();
					audio.PlayCue((int)GlobalGame.Cue.menu_select);
					if(pause_ui > -1){
						ui_manager[2].ui_element[pause_ui].anim_state3 = 1.0f;
					}
				}else{
					pause_state = 3;
					audio.PlayCue((int)GlobalGame.Cue.menu_select);
					if(pause_ui > -1){
						ui_manager[2].ui_element[pause_ui].anim_state3 = 1.0f;
					}
				}
					
			}else if(input.PushedBack()){
				pause_state = 0;
				sub_state = 1;
				fade_fill = 1.1f;
				paused = false;
				ui_manager[2].DestroyAll();
				audio.PlayCue((int)GlobalGame.Cue.menu_select);
				if(pause_ui > -1){
					ui_manager[2].ui_element[pause_ui].anim_state3 = 1.0f;
				}
			}else if(input.PushedAltSelect()){
				// Cycles through six tips, 0 to 5.
				death_tip = (death_tip + 1) % 6;
				audio.PlayCue(20);
			}
			
			break;
		case 3:
			if(input.PushedMenuUp()){
				menu_selection = (menu_selection + 1) % 2;
				audio.PlayCue(19);
			}else if(input.PushedMenuDown()){
				menu_selection = (menu_selection + 1) % 2;
				audio.PlayCue(19);
			}else if(input.PushedSelect()){
				// In the confirm prompt, row 1 (highlighted on entry) cancels back to state 2 with
				// row 0 reset; row 0 confirms and moves to state 4.
				if(menu_selection == 1){
					pause_state = 2;
					menu_selection = 0;
					audio.PlayCue((int)GlobalGame.Cue.menu_select);
					if(pause_ui > -1){
						ui_manager[2].ui_element[pause_ui].anim_state3 = 1.0f;
					}
				}else{
					pause_state = 4;
					audio.PlayCue((int)GlobalGame.Cue.menu_select);
					if(pause_ui > -1){
						ui_manager[2].ui_element[pause_ui].anim_state3 = 1.0f;
					}
				}
			}else if(input.PushedBack()){
				pause_state = 2;
				menu_selection = 0;
				audio.PlayCue(17);
				if(pause_ui > -1){
					ui_manager[2].ui_element[pause_ui].anim_state3 = 1.0f;
				}
			}
			break;
		case 4:
			// Saves and then calls ReturnToMenu on each call while in state 4; pause_state is not
			// changed here.
			SaveToDevice();
			ReturnToMenu();
			break;
	}
	
}

}//End Class

}//End Namespace
