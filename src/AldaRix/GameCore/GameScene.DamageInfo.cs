/*
 * Turns server combat messages into what the client shows: floating damage and status words,
 * attack animations and passive-skill effects, all as part of GameScene. DealDmgInfo reads a
 * SpriteAttackResultData and looks up the hit sprite and the actor through ObjectsManager. It then
 * picks popups for DamageInfoManager by whether the local role is the target and whether the hit
 * traces back to the local role through RootRoleID. ServerActAttack drives another sprite's attack
 * action, and ServerActPassiveAttack plays a passive skill's effect and, for area skills, a hit
 * reaction on an opposing target. The methods keep no state of their own; they read Global.Data
 * for the local role and its settings, and the self-hit branch anchors many popups at Leader.
 */
using System;
using System.Collections.Generic;
using AldaRix.Grid;
using ZalbeRia;
using Server.Data;
using Server.Tools;
using AldaRix.GameFramework;
using AldaRix.GameLogic;


namespace AldaRix.GameCore
{
	public partial class GameScene
	{
		/// <summary>处理精灵受击信息</summary>
		public void DealDmgInfo(SpriteAttackResultData attackData)
		{
			// Every popup below is placed at the hit sprite's position and body height, so an
			// unknown TargetID drops the whole message.
			GSprite atkedSprite = ObjectsManager.FindSprite(attackData.TargetID);
			// Returning here means no popup of any kind is shown, not even a heal.
			if (atkedSprite == null) return;
			
            // Unlike the target, a missing actor does not stop processing; only some later
            // branches use it.
            GSprite atkSprite = ObjectsManager.FindSprite(attackData.ActorID);
			
			//继续这个协议的处理，负责生成伤害信息
			//攻击自己队友（宠物也算）的目标开战几个目标弹出伤害信息
			//ep：因为假如自己攻击一个目标的时候，这个目标已经被队友打得快死了，自己没战斗的情况下要出来伤害信息
			if (attackData.TargetID != Global.Data.roleData.RoleID && attackData.ActorID != 0) 
			{
				//隐身的敌人也打不中
				if (atkedSprite.HideState) return;
				
				//攻击方或者受击方的根玩家是玩家自己，出血的，根据协议来判断类型
				if (attackData.RootRoleID == Global.Data.roleData.RoleID) //处理其他宠物队伍成员与玩家成员导致的伤害信息
				{
					// Used only as a filter: a failed cast means the target is not a monster and
					// always passes, while monsters of the two pet types get no popup.
					var monster = atkedSprite as MonsterSprite;
					//如果是掉落或者回复就不显示了
					if (attackData.Damage && 0 < attackData.EffectLifeV
						&& (null == monster || 
					    (MonsterTypes.Pet != monster.MonsterType
						 && MonsterTypes.DSPetMonster != monster.MonsterType)))
						
					{
						//扣除怪物生命，造成普通攻击伤害
						var petSprite = atkSprite as PetSprite;
						// A pet whose MasterRoleID is the local role gets the PetAttack style; any
						// other actor under this root, including the role itself, gets Normal.
						if (null != petSprite
							&& petSprite.MData.MasterRoleID == Global.Data.roleData.RoleID)
						{
							// With ShowElementFloatWord on, one popup shows base plus element
							// damage and carries the element flags and element part; with it off,
							// the base value is shown alone and ShowElementDamageInfo adds the
							// element part as its own popup. Example: EffectLifeV 120 and
							// ElementEffectLifeV 30 give one popup of 150, or popups of 120 and
							// 30.
							if (Global.Data.roleData.sysSettingData.ShowElementFloatWord)
							{
								DamageInfoManager.ShowDmgInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
								                              DmgInfoType.PetAttack,
								                              attackData.EffectLifeV + attackData.ElementEffectLifeV,
								                              false, DmgInfoType.MaxType, attackData.FlagsElement,attackData.ElementEffectLifeV);
							}
							else
							{
								// Element flags are passed as 0 here because the element part gets
								// its own popup in the next call.
								DamageInfoManager.ShowDmgInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
								                              DmgInfoType.PetAttack,
								                              attackData.EffectLifeV,
								                              false, DmgInfoType.MaxType, 0, attackData.ElementEffectLifeV);
								// Second popup for the element part alone, tagged with the same
								// PetAttack style.
								DamageInfoManager.ShowElementDamageInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
								                                        DmgInfoType.PetAttack,
								                                        attackData.ElementEffectLifeV,
								                                        attackData.FlagsElement, false, DmgInfoType.MaxType);
							}
						}
						else
						{
							// Same split by ShowElementFloatWord as the pet case above, using the
							// Normal style.
							if (Global.Data.roleData.sysSettingData.ShowElementFloatWord)
							{
							
							DamageInfoManager.ShowDmgInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
							                              DmgInfoType.Normal,
							                              attackData.EffectLifeV + attackData.ElementEffectLifeV,
							                              false, DmgInfoType.MaxType, attackData.FlagsElement,attackData.ElementEffectLifeV);
							}
							else
							{
							
							DamageInfoManager.ShowDmgInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
							                              DmgInfoType.Normal,
							                              attackData.EffectLifeV,
							                              false, DmgInfoType.MaxType, 0, attackData.ElementEffectLifeV);
								DamageInfoManager.ShowElementDamageInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
								                              DmgInfoType.Normal,
								                              attackData.ElementEffectLifeV,
								                              attackData.FlagsElement, false, DmgInfoType.MaxType);
							}
						}
					}
				}
				else //由玩家成员导致的伤害信息
				{
					//受击目标使用技能造成伤害的情况下才显示怪物伤害
					if (attackData.Damage)
					{
						// Tested on its own rather than inside the chain below, so the stun-miss
						// word can appear together with whichever reason the chain picks.
						if (attackData.StumMiss) //附使用技能不命中,出现拦截
						{
							DamageInfoManager.ShowDmgInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
							                              DmgInfoType.StunMiss, 0, false,
							                              DmgInfoType.MaxType, 0, 0);
						}
						
						
						//总伤害值为0时，出现躲避
						if (attackData.EffectLifeV <= 0 && attackData.Dodge) 
						{
							//伤害原因为闪避
							DamageInfoManager.ShowDmgInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
							                              DmgInfoType.Miss, 0, false,
							                              DmgInfoType.MaxType,0,0);
						}//受击目标如果为晕眩，出现晕眩
						else if (attackData.Vertigo) 
						{
							//伤害原因为眩晕
							DamageInfoManager.ShowDmgInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
							                              DmgInfoType.Vertigo, 0, false,
							                              DmgInfoType.MaxType,0,0);
						}
						else if (attackData.DingShen)
						{
							// From here the status branches pass 0 as both the value and the
							// element part, so only the status word shows, without a number.
							DamageInfoManager.ShowDmgInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
							                              DmgInfoType.DingShen, 0, false,
							                              DmgInfoType.MaxType,0,0);
						}
						else if (attackData.JianSu)
						{
							DamageInfoManager.ShowDmgInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
							                              DmgInfoType.JianSu, 0, false,
							                              DmgInfoType.MaxType,0,0);
						}
						else if (attackData.Absorb)//被吸收
						{
							// Absorb shows its word first and, when some damage still got through,
							// a second popup for that damage.
							DamageInfoManager.ShowDmgInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
							                              DmgInfoType.XiShou, 0, false,
							                              DmgInfoType.MaxType,0,0);
							// The second popup uses the same split by ShowElementFloatWord as the
							// plain hits.
							if (attackData.EffectLifeV > 0) 
							{
								if (Global.Data.roleData.sysSettingData.ShowElementFloatWord)
							{
							
							DamageInfoManager.ShowDmgInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
							                              DmgInfoType.Normal,
							                              attackData.EffectLifeV + attackData.ElementEffectLifeV,
							                              false, DmgInfoType.MaxType, attackData.FlagsElement,attackData.ElementEffectLifeV);
							}
							else
							{
							
							DamageInfoManager.ShowDmgInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
							                              DmgInfoType.Normal,
							                              attackData.EffectLifeV,
							                              false, DmgInfoType.MaxType, 0, attackData.ElementEffectLifeV);
								DamageInfoManager.ShowElementDamageInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
								                              DmgInfoType.Normal,
								                              attackData.ElementEffectLifeV,
								                              attackData.FlagsElement, false, DmgInfoType.MaxType);
							}
								
							}
						}
						else if (attackData.MianYi)//免疫
						{
							DamageInfoManager.ShowDmgInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
							                              DmgInfoType.MianYi, 0, false,
							                              DmgInfoType.MaxType, 0, 0);
						}
						else if (attackData.MianShang)//免伤
						{
							DamageInfoManager.ShowDmgInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
							                              DmgInfoType.MianYi, 0, false,
							                              DmgInfoType.MaxType, 0, 0);
						}
						else if (attackData.PetAttackSpecial) //宠物次必杀
						{
							// Same element split as the plain hits, with the PetAttackSpecial
							// style.
							if (Global.Data.roleData.sysSettingData.ShowElementFloatWord)
							{
							DamageInfoManager.ShowDmgInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
							                              DmgInfoType.PetAttackSpecial,
							                              attackData.EffectLifeV + attackData.ElementEffectLifeV,
							                              false, DmgInfoType.MaxType, attackData.FlagsElement,attackData.ElementEffectLifeV);
							}
							else
							{
							
							DamageInfoManager.ShowDmgInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
							                              DmgInfoType.PetAttackSpecial,
							                              attackData.EffectLifeV,
							                              false, DmgInfoType.MaxType, 0, attackData.ElementEffectLifeV);
								DamageInfoManager.ShowElementDamageInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
								                              DmgInfoType.PetAttackSpecial,
								                              attackData.ElementEffectLifeV,
								                              attackData.FlagsElement, false, DmgInfoType.MaxType);
							}
						}
						else if (attackData.ChaoFeng)//嘲讽
						{
							DamageInfoManager.ShowDmgInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
							                              DmgInfoType.ChaoFeng, 0, false,
							                              DmgInfoType.MaxType, 0, 0);
						}
						else if (attackData.Sleep)//睡眠
						{
							DamageInfoManager.ShowDmgInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
							                              DmgInfoType.Sleep, 0, false,
							                              DmgInfoType.MaxType, 0, 0);
						}
						else if(attackData.Fear)//恐惧
						{
							DamageInfoManager.ShowDmgInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
							                              DmgInfoType.Fear, 0, false,
							                              DmgInfoType.MaxType, 0, 0);							
						}
						else if(attackData.OverRangeDamage)//溢流伤害
						{
							// The combined popup here sums base and element damage but passes 0 as
							// the element flags.
							if (Global.Data.roleData.sysSettingData.ShowElementFloatWord)
							{
							
							DamageInfoManager.ShowDmgInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
							                              DmgInfoType.OverRangeDamage,
							                              attackData.EffectLifeV  + attackData.ElementEffectLifeV,
							                              false, DmgInfoType.MaxType,0,attackData.ElementEffectLifeV);
							}
							else
							{
							
							DamageInfoManager.ShowDmgInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
							                              DmgInfoType.OverRangeDamage,
							                              attackData.EffectLifeV,
							                              false, DmgInfoType.MaxType, 0, attackData.ElementEffectLifeV);
								DamageInfoManager.ShowElementDamageInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
								                              DmgInfoType.OverRangeDamage,
								                              attackData.ElementEffectLifeV,
								                              attackData.FlagsElement, false, DmgInfoType.MaxType);
							}
							
						}
						else if(attackData.EffectLifeV<=0 && attackData.NormalShield) //护盾抵消
						{
							// Reached only when no earlier flag matched and no life was lost; the
							// popup then shows EffectLifeV, which is 0 or below here, in the
							// XiShou style.
							if (Global.Data.roleData.sysSettingData.ShowElementFloatWord)
							{
							
							DamageInfoManager.ShowDmgInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
							                              DmgInfoType.XiShou,
							                              attackData.EffectLifeV+ attackData.ElementEffectLifeV,
							                              false, DmgInfoType.MaxType,attackData.FlagsElement,attackData.ElementEffectLifeV);
							}
							else
							{
							
							DamageInfoManager.ShowDmgInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
							                              DmgInfoType.XiShou,
							                              attackData.EffectLifeV ,
							                              false, DmgInfoType.MaxType, 0, attackData.ElementEffectLifeV);
								DamageInfoManager.ShowElementDamageInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
								                              DmgInfoType.XiShou,
								                              attackData.ElementEffectLifeV,
								                              attackData.FlagsElement, false, DmgInfoType.MaxType);
							}
						}
						else if(attackData.JiDao)//击倒
						{
							// From here down each remaining flag shows only its own word; because
							// of the else-if chain, only the first set flag in this order is
							// shown.
							DamageInfoManager.ShowDmgInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
							                              DmgInfoType.JiDao, 0, false,
							                              DmgInfoType.MaxType, 0, 0);	
						}
						else if(attackData.JiTui)//击退
						{
							DamageInfoManager.ShowDmgInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
							                              DmgInfoType.JiTui, 0, false,
							                              DmgInfoType.MaxType, 0, 0);	
						}
						else if(attackData.JiFei)//击飞
						{
							DamageInfoManager.ShowDmgInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
							                              DmgInfoType.JiFei, 0, false,
							                              DmgInfoType.MaxType, 0, 0);	
						}
						else if(attackData.BingDong)//冰冻
						{
							DamageInfoManager.ShowDmgInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
							                              DmgInfoType.BingDong, 0, false,
							                              DmgInfoType.MaxType, 0, 0);	
						}
						else if(attackData.QianYin)//牵引
						{
							DamageInfoManager.ShowDmgInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
							                              DmgInfoType.QianYin, 0, false,
							                              DmgInfoType.MaxType, 0, 0);	
						}
						else if(attackData.JieKong)//解空
						{
							DamageInfoManager.ShowDmgInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
							                              DmgInfoType.JieKong, 0, false,
							                              DmgInfoType.MaxType, 0, 0);	
						}
						else if(attackData.WuDi)//无敌
						{
							DamageInfoManager.ShowDmgInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
							                              DmgInfoType.WuDi, 0, false,
							                              DmgInfoType.MaxType, 0, 0);	
						}
						else if(attackData.Blind)//致盲
						{
							DamageInfoManager.ShowDmgInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
							                              DmgInfoType.Blind, 0, false,
							                              DmgInfoType.MaxType, 0, 0);	
						}
						else if(attackData.Enchantment)
						{
							DamageInfoManager.ShowDmgInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
							                              DmgInfoType.Enchantment, 0, false,
							                              DmgInfoType.MaxType, 0, 0);	
						}
						else
						{
							//伤害大于0时，出现该次攻击伤害值
							if (attackData.EffectLifeV > 0) 
							{
								// A damage number is shown only when none of the status flags
								// above were set and EffectLifeV is positive.
								var monster = atkedSprite as MonsterSprite;
								// Monsters for which IsTreeTaskTargetMonster returns true get no
								// damage number; non-monsters always pass.
								if (null == monster || !MonsterTypeBehaviour.IsTreeTaskTargetMonster((int)monster.MonsterType))
								{
									// Style priority is DestoryDefense, DoubleAttack, Fatal,
									// PursuitDmg, Lucky, then Pet, so a hit with several flags
									// shows only the first. Example: DoubleAttack and Lucky both
									// set give DoubleHurt.
									var damageType = DmgInfoType.Normal;
									damageType = DmgInfoType.Normal;
									if (attackData.DestoryDefense)		 
									{	//受击目标是维护选择破防
										damageType = DmgInfoType.PoFang;
									} 
									
									else if (attackData.DoubleAttack) 
									{//受击目标是双重打击出现双重打击
										damageType = DmgInfoType.DoubleHurt;
									} 
									else if (attackData.Fatal)	    
									{//是卓越打击出现卓越打击
										damageType = DmgInfoType.ZhuoYueAttack;
									} 
									else if (attackData.PursuitDmg) 
									{//追加打击出现追加打击
										damageType = DmgInfoType.PursuitDmg;
									}
									else if (attackData.Lucky) 
									{//如果是幸运打击出现幸运打击
										damageType = DmgInfoType.LuckAttack;
									} 
									else if (attackData.Pet)       
									{//是宠物普攻出现宠物普通攻击
										damageType = DmgInfoType.PetAttack;
									}
									else 
									{
										damageType = DmgInfoType.Normal;
									}
									
									// Same split by ShowElementFloatWord as above, with the chosen
									// style.
									if (Global.Data.roleData.sysSettingData.ShowElementFloatWord)
									{
									
									// For a pursuit hit the first popup shows pursuitLifeV instead
									// of the base value, without the element part added.
									var damageValue = attackData.PursuitDmg ? attackData.pursuitLifeV : attackData.EffectLifeV + attackData.ElementEffectLifeV;
									DamageInfoManager.ShowDmgInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
									                              damageType, 
									                              damageValue, 
									                              false, DmgInfoType.MaxType, attackData.FlagsElement, attackData.ElementEffectLifeV);
									}
									else
									{
									DamageInfoManager.ShowDmgInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
									                              damageType, 
									                              attackData.PursuitDmg ? attackData.pursuitLifeV : attackData.EffectLifeV, 
									                              false, DmgInfoType.MaxType, 0, attackData.ElementEffectLifeV);
									DamageInfoManager.ShowElementDamageInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
									                              damageType, 
									                              attackData.ElementEffectLifeV, 
									                              attackData.FlagsElement, false, DmgInfoType.MaxType);
									}

									// A positive pursuitLifeV adds a second, Normal-style popup
									// for the base hit. Example: pursuitLifeV 40, EffectLifeV 100
									// and no element damage give a 40 popup in the pursuit style
									// and a 100 normal popup.
									if(attackData.pursuitLifeV > 0)
									{
										//如果有追击伤害
										if (Global.Data.roleData.sysSettingData.ShowElementFloatWord)
										{
										DamageInfoManager.ShowDmgInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
										                              DmgInfoType.Normal,
										                              attackData.EffectLifeV+ attackData.ElementEffectLifeV,
										                              false, DmgInfoType.MaxType, attackData.FlagsElement, attackData.ElementEffectLifeV);
										}
										else
										{ 
											DamageInfoManager.ShowDmgInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
												DmgInfoType.Normal,
												attackData.EffectLifeV,
												false, DmgInfoType.MaxType, 0, attackData.ElementEffectLifeV);
													DamageInfoManager.ShowElementDamageInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
													 DmgInfoType.Normal,
													 attackData.ElementEffectLifeV,
													 attackData.FlagsElement, false, DmgInfoType.MaxType);
										
										}

									}
									
							}
							}
						}
						
						
						//受击带有反弹生命伤害时攻击方有对应的反弹
						if (attackData.ThronLifeV > 0) 
						{
							//判定有反弹生命伤害
							if (attackData.ThronLife) 
							{
								//伤害类型为反弹生命
								DamageInfoManager.ShowDmgInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
								                              DmgInfoType.FanTan, 0, false,
								                              DmgInfoType.MaxType, 0, 0);
								// Reflected damage is drawn on the attacker side: atkSprite is
								// used when the actor is the local role, and any other actor is
								// looked up again.
								if (attackData.ActorID == Global.Data.roleData.RoleID)
								{
									DamageInfoManager.ShowDmgInfo(atkSprite.RootTrans.position, atkSprite.BodyHeight,
									                              DmgInfoType.LeaderNormal,
									                              attackData.ThronLifeV, false,
									                              DmgInfoType.MaxType, 0, 0);
								}
								else
								{
									var dmgSprite = ObjectsManager.FindSprite(attackData.ActorID);
									// An unknown actor ends the method here; nothing after this
									// branch would run for this message anyway.
									if (null == dmgSprite)
									{
										return;
									}
									DamageInfoManager.ShowDmgInfo(dmgSprite.RootTrans.position, dmgSprite.BodyHeight,
									                              DmgInfoType.LeaderNormal,
									                              attackData.ThronLifeV, false,
									                              DmgInfoType.MaxType, 0, 0);
								}
								                                 
							}
							else
							{
								
								
								// Without ThronLife, a positive ThronLifeV leads only to a heal
								// popup on the attacker when StealLife is set and the attacker was
								// found, showing AbsorbLifeV.
								if(attackData.StealLife && null != atkSprite) //带有反弹生命偷取攻击方生命值
								{
											//伤害类型为恢复
										DamageInfoManager.ShowDmgInfo(atkSprite.RootTrans.position, atkSprite.BodyHeight,
										                              DmgInfoType.HuiFu, 
										                              attackData.AbsorbLifeV, true,
									                              DmgInfoType.MaxType,0,0);
								}
							}
						}			
					}
					//伤害值为0时显示回复
					else if ((attackData.Cure  || attackData.Recover ||attackData.Goods) && attackData.EffectLifeV > 0 )
					{
						//被治疗到了就会显示上这个特效
						PlayCureHitEffect(atkSprite, atkedSprite, attackData);
						//伤害类型为恢复
						DamageInfoManager.ShowDmgInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
						                              DmgInfoType.HuiFu, 
						                              attackData.EffectLifeV, true,
						                              DmgInfoType.MaxType,0,0);
					}
				}
			}
			//队员打到自己的情况下伤害类型为leadernormal
			else 
			{
				//攻击方或受击方根玩家是玩家自己
				//伤害出血的，根据协议来判断类型
				//伤害值大于0时，出现该次攻击伤害值
				if (attackData.Damage) 
				{
					
					// This branch covers hits on the local role and messages with ActorID 0.
					// JieKong, WuDi and MianYi are tested before the damage amount, so any of them
					// hides the damage number.
					if (attackData.JieKong) //解空
					{
						DamageInfoManager.ShowDmgInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
						                              DmgInfoType.JieKong, 0, false,
						                              DmgInfoType.MaxType, 0, 0);	
					}
								else if (attackData.WuDi)//无敌
					{
						// This popup is placed at Leader rather than at the hit sprite.
						DamageInfoManager.ShowDmgInfo(Leader.RootTrans.position, Leader.BodyHeight,
						                              DmgInfoType.WuDi, 0, false,
						                              DmgInfoType.MaxType, 0, 0);	
					}
					else if (attackData.MianYi)//免疫
						{
							// Placed at the hit sprite, like JieKong above.
							DamageInfoManager.ShowDmgInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
							                              DmgInfoType.MianYi, 0, false,
							                              DmgInfoType.MaxType, 0, 0);
						}
						else if (attackData.EffectLifeV > 0)
						{
								
							// Positive damage shows one popup: TriggerBlock and the plain case
							// show base plus element damage, while PursuitDmg shows base plus
							// pursuitLifeV. All three pass the element part but no element flags.
							// Example: EffectLifeV 80 and pursuitLifeV 20 give 100.
							if (attackData.TriggerBlock) 
							{
								DamageInfoManager.ShowDmgInfo(Leader.RootTrans.position, Leader.BodyHeight,
								                              DmgInfoType.TriggerBlock,
								                              attackData.EffectLifeV + attackData.ElementEffectLifeV, false,
								                              DmgInfoType.MaxType, 0, attackData.ElementEffectLifeV);
								
							}
							else if(attackData.PursuitDmg)
							{
								DamageInfoManager.ShowDmgInfo(Leader.RootTrans.position, Leader.BodyHeight,
								                              DmgInfoType.LeaderNormal,
								                              attackData.EffectLifeV 
								                              + attackData.pursuitLifeV,
								                              false, DmgInfoType.MaxType, 0, attackData.ElementEffectLifeV);
							}
							else
							{
					            DamageInfoManager.ShowDmgInfo(Leader.RootTrans.position, Leader.BodyHeight,
					                                          DmgInfoType.LeaderNormal,
					                                          attackData.EffectLifeV 
																+ attackData.ElementEffectLifeV,
					                                          false, DmgInfoType.MaxType, 0, attackData.ElementEffectLifeV);
							}
						}
						//总伤害值为0时，出现躲避
						else if (attackData.Dodge) 
						{
							//伤害原因为闪避
							DamageInfoManager.ShowDmgInfo(Leader.RootTrans.position, Leader.BodyHeight,
							                              DmgInfoType.Miss, 0, false,
							                              DmgInfoType.MaxType, 0, 0);				
						}
						//护盾抵消
						else if (attackData.EffectLifeV <= 0 && attackData.NormalShield)
						{
							// Damage and dodge were tested first, so this shield popup means no
							// life was lost and the hit was not dodged.
							DamageInfoManager.ShowDmgInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
							                              DmgInfoType.XiShou, attackData.EffectLifeV, false,
							                              DmgInfoType.MaxType, 0, 0);
						}else if(attackData.MianShang) //免伤
						DamageInfoManager.ShowDmgInfo(Leader.RootTrans.position, Leader.BodyHeight,
						                              DmgInfoType.MianYi, 0, false,
						                              DmgInfoType.MaxType, 0, 0);
					
						
					// Reflection, life steal and absorb are separate ifs, so each adds its popup
					// after whatever the chain above showed.
					if (attackData.ThronLife && attackData.ThronLifeV > 0) 
					{
						//判定有反弹生命伤害
						
							//伤害类型为反弹生命
							DamageInfoManager.ShowDmgInfo(Leader.RootTrans.position, Leader.BodyHeight,
							                              DmgInfoType.FanTan, attackData.ThronLifeV, false,
							                              DmgInfoType.MaxType, 0, 0);
						// The reflected amount is also shown on the actor side: at atkedSprite
						// when the actor is the local role, otherwise at the actor if it was
						// found.
						if (attackData.ActorID == Global.Data.roleData.RoleID)
						{
							DamageInfoManager.ShowDmgInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
							                              DmgInfoType.Normal,
							                              attackData.ThronLifeV, false,
							                              DmgInfoType.MaxType, 0, 0);
						}
						else if (null != atkSprite)
						{
							DamageInfoManager.ShowDmgInfo(atkSprite.RootTrans.position, atkSprite.BodyHeight,
							                              DmgInfoType.Normal,
							                              attackData.ThronLifeV, false,
							                              DmgInfoType.MaxType, 0, 0);
						}
						
					}
					
					// Drawn only for a positive AbsorbLifeV, so a steal of 0 shows nothing.
					if (attackData.StealLife && attackData.AbsorbLifeV > 0) 
					{
						//带有吸取生命增加生命值并显示
						if (attackData.StealLife) 
						{
							
							//伤害类型为恢复
							DamageInfoManager.ShowDmgInfo(atkedSprite.RootTrans.position, atkedSprite.BodyHeight,
							                              DmgInfoType.HuiFu, 
							                              attackData.AbsorbLifeV,
							                              true, DmgInfoType.MaxType, 0, 0);
						}   
					
					}
					
					// Here absorb shows only its word, with no number.
					if (attackData.Absorb) 
					{
						//吸收伤害仅仅显示吸收
						DamageInfoManager.ShowDmgInfo(Leader.RootTrans.position, Leader.BodyHeight,
						                              DmgInfoType.XiShou, 
						                              0, false,
						                              DmgInfoType.MaxType, 0, 0);
					}
				}//伤害值为0时显示类型为回复HuiFu
				else if ((attackData.Cure  || attackData.Recover||attackData.Goods) && attackData.EffectLifeV > 0 ) 
				{
					//被治疗到了就会显示上这个特效
					PlayCureHitEffect(atkSprite, atkedSprite, attackData);
					//伤害类型为恢复
					DamageInfoManager.ShowDmgInfo(Leader.RootTrans.position, Leader.BodyHeight,
					                              DmgInfoType.HuiFu, 
					                              attackData.EffectLifeV, true,
					                              DmgInfoType.MaxType, 0, 0);
				}
			}
		}
	        /// <summary>服务器通知直接攻击信息</summary>
        public void ServerActAttack(SpriteAttackData attackData)
        {
            // Attack messages are ignored while EnableChangMap is false.
            if (!EnableChangMap) return;
            // The local role's own attacks are skipped; only other sprites are animated here.
            if (attackData.roleID == Global.Data.RoleID) return;
            if (Global.Data != null)
            {
                // Messages for a map other than the local role's current map are dropped.
                if (Global.Data.roleData.MapCode != attackData.mapCode)
                {
                    return;
                }
            }
            // A missing or dead attacker, with VLife 0 or below, gets no animation.
            GSprite atkSprite = ObjectsManager.FindSprite(attackData.roleID);
            if (atkSprite == null || atkSprite.VLife <= 0) return;

            //准备受击目标
            GSprite attackedSprite = ObjectsManager.FindSprite(attackData.enemy);

            //如果是非常规攻击(当前采集,钓鱼,)就进去直接处理
            MonsterSprite monster = attackedSprite as MonsterSprite;
            // For a monster target and one of these three magic codes, the attacker goes into the
            // CuttingDown action instead of casting a skill.
            if (null != monster && (attackData.magicCode == 10001 || attackData.magicCode == 10002||attackData.magicCode==10003))
            {
                //采集技能
                RoleSpriteBase role = atkSprite as RoleSpriteBase;

                //攻击别人的采集怪物
                if (null != role)
                {
                    // Repeated messages while the role is already CuttingDown leave the running
                    // action and its target unchanged; the monster's RoleID is stored before the
                    // action is set.
                    if (role.RoleAction.ActiveState != GActions.CuttingDown)
                    {
                        role.RoleAction.Vars.CutMonsterID = monster.MData.RoleID;
                        role.Action = GActions.CuttingDown;
                    }
                }
            }
            else
            {

                // Skills with a positive NextSkillID keep the attacker's current position and
                // facing; others, or unknown codes, take them from the message.
                MagicInfoVO magicVO = MagicInfoVO.GetMagicInfoVO(attackData.magicCode);

                //不是可以支持连击的技能
                if (magicVO == null
                    || magicVO.NextSkillID <= 0)
                {
                    //是一般攻击
                    //攻击者坐标改变
                    if (attackData.roleX != 0)
                    {
                        // A roleX of 0 means no position is applied; only roleX is tested, and
                        // roleY is taken along with it.
                        atkSprite.Coordinate = new Point(attackData.roleX, attackData.roleY);
                    }
                    //攻击者转向
                    if (attackData.forwardX != 0)
                    {
                        // forwardX is negated to build the look direction; a forwardX of 0 leaves
                        // the rotation unchanged even when forwardY is set.
                        atkSprite.Rotation = Quaternion.LookRotation(new Vector3(-attackData.forwardX, attackData.forwardY, 0));
                    }
                }

                // The attack data is stored on the sprite before the Magic action is set, so it is
                // in place when the action changes.
                atkSprite.SetCurrentAttack(attackData);
                atkSprite.Action = GActions.Magic;
            }
        }

        /// <summary>服务器主动激发被动语言攻击信息</summary>
        /// <param name="attackData"></param>
        public void ServerActPassiveAttack(SpriteFirePassiveSkill attackData)
        {
            // Passive attacks are also ignored while EnableChangMap is false.
            if (!EnableChangMap) return;
            GSprite atkSprite = ObjectsManager.FindSprite(attackData.roleID);
            // The target may be null; the effect still plays, and only the hit reaction further
            // down needs it.
            GSprite atkedSprite = ObjectsManager.FindSprite(attackData.targetID);
            if (atkSprite == null || atkSprite.VLife <= 0) return;
            MagicInfoVO passiveVO = MagicInfoVO.GetMagicInfoVO(attackData.skillID);
            // Without skill data there is no effect group to play, so nothing is shown.
            if (passiveVO == null) return;

            // The direction point is the target's position for a distinct target, otherwise a
            // point 200 units ahead along the attacker's facing. Example: an attacker at the
            // origin with identity rotation gives (0, 0, 200).
            Vector3 dirPos = Vector3.zero;
            if (atkedSprite != null && attackData.roleID != attackData.targetID)
                dirPos = atkedSprite.RootTrans.position;
            else
                dirPos = atkSprite.RootTrans.position + atkSprite.Rotation * Vector3.forward * 200;

            // The effect plays before any target checks, so it shows even when no hit reaction
            // follows.
            ActEffectManager.Instance.PlayAct(passiveVO.GetEffectGroupID, attackData.skillID,
                                            atkSprite,
                                            atkedSprite,
                                            atkSprite.RootTrans.position,
                                            dirPos, atkSprite.Rotation, false, ActParticleLimitType.None, false);
            if (atkedSprite == null) return;

            // Only the two area target types go on to a hit reaction.
            if (passiveVO.TargetType != (int)eLuaMagicTargetType.AREA_SELF
                && passiveVO.TargetType != (int)eLuaMagicTargetType.AREA_TARGET) return;

            MonsterSprite monster = atkedSprite as MonsterSprite;
            // A monster with the ImmunityHit bit set in BuffStatus shows no reaction.
            if (monster != null && (monster.MData.BuffStatus & BuffStatusMask.ImmunityHit) != 0)
            {
                return;
            }

            // The first skill action decides whether this is a help skill and which hit effect to
            // play.
            List<SkillActionsVO> acts = SkillActionsVO.GetSkillActionBySkillId(attackData.skillID, null);
            if (acts == null || acts.Count == 0) return;
            // There is no reaction unless the target is hostile to Leader and visible.
            if (false == Global.IsOpposition(Leader, atkedSprite, false)) return;
            if (atkedSprite.Visible == false) return;
            // Help skills neither put the target into Injured nor play a hit effect, but the body
            // flash below still runs.
            if (acts[0].IsHelpSkill == false)
            {
                atkedSprite.Action = GActions.Injured;
            }
            // The flash argument is true when the local role cast the skill.
            atkedSprite.InvokeBodyFlash(attackData.roleID == Global.Data.RoleID);

            if (acts[0].IsHelpSkill == false && acts[0].HitEffect > 0)
            {
                // The hit effect is turned from attacker toward target, with the Y difference
                // taken the other way round from X. Example: attacker at (0,0) and target at
                // (10,5) give the direction (10, -5, 0).
                ActEffectManager.Instance.PlayAct(acts[0].HitEffect, attackData.skillID, atkedSprite, 0,
                   atkedSprite.RootTrans.position, Vector3.zero,
                   Quaternion.LookRotation(new Vector3(atkedSprite.Coordinate.X - atkSprite.Coordinate.X, atkSprite.Coordinate.Y - atkedSprite.Coordinate.Y, 0)), false,
                    ActParticleLimitType.SelfCountLimit, false);
            }
        }
	}
}
