-- game.db: the type_ tables and columns the client reads, with the rows its jobs show.
CREATE TABLE type_achievement (id INTEGER, name TEXT, approach TEXT, oper_num INTEGER, icon TEXT, achive_type INTEGER, objectid INTEGER, objectnum INTEGER);
CREATE TABLE type_activityaward (activity_id INTEGER, object_id INTEGER, position_id INTEGER);
CREATE TABLE type_attributehide (id INTEGER, propertytype INTEGER, openlevel INTEGER);
CREATE TABLE type_blood_volume (level INTEGER, volume INTEGER);
CREATE TABLE type_buff (id INTEGER, type INTEGER, rank INTEGER, available_type INTEGER, keep_time INTEGER, describe TEXT);
CREATE TABLE type_buff_client (id INTEGER, buffid INTEGER, name TEXT, show_id INTEGER, structureid INTEGER, propertyid TEXT, propertyvalue TEXT, propertytype INTEGER, valuetype INTEGER, trigger_chance INTEGER, cd INTEGER, keep_time INTEGER, stime REAL, effectrange INTEGER, max_repeat_times INTEGER);
CREATE TABLE type_buff_show (show_id INTEGER, classname TEXT, trigger_eff TEXT, keep_eff TEXT, keep_show_type INTEGER, scale INTEGER);
CREATE TABLE type_buff_structure (id INTEGER, class_name TEXT, control_only INTEGER);
CREATE TABLE type_compound (chipid INTEGER, petid INTEGER);
CREATE TABLE type_copy (id INTEGER, name TEXT, chapter INTEGER, parentid INTEGER, minlevel INTEGER, backicon TEXT, copyicon TEXT, copynameicon TEXT, unlockstar INTEGER, isownstar INTEGER, monsterremark TEXT);
CREATE TABLE type_copy_fighting (copyid INTEGER, copydifficulty INTEGER, fighting INTEGER);
CREATE TABLE type_copy_star (copyid INTEGER, copystar INTEGER, copydifficulty INTEGER, describe TEXT);
CREATE TABLE type_copy_star_reward (copyid INTEGER, copydifficulty INTEGER, object_num INTEGER);
CREATE TABLE type_copylevel (id INTEGER, copyid INTEGER, level INTEGER);
CREATE TABLE type_copyloot (copyid INTEGER, copylevelid INTEGER, position INTEGER, objectid INTEGER, profession INTEGER);
CREATE TABLE type_equip (id INTEGER, name TEXT, profession INTEGER, equipplace INTEGER, equipvariety INTEGER, equipgrade INTEGER, maxdurability INTEGER, usedlevel INTEGER, color INTEGER, equipsuitid INTEGER, weight INTEGER, buygold INTEGER, sellgold INTEGER, hp INTEGER, mp INTEGER, strength INTEGER, intellect INTEGER, stamina INTEGER, spirit INTEGER, phyattack INTEGER, magattack INTEGER, indattack INTEGER, phydefense INTEGER, magdefense INTEGER, phycritical INTEGER, describe TEXT);
CREATE TABLE type_equip_compose (id INTEGER, pieceid INTEGER, piecenum INTEGER, objectid INTEGER);
CREATE TABLE type_equip_refine (equiptype INTEGER, equiprank INTEGER, equipposition INTEGER, property_ratio REAL, cost INTEGER, resolvenum INTEGER);
CREATE TABLE type_equip_riseproperty (equiptype INTEGER, equipplace INTEGER, profession INTEGER, equiprank INTEGER, propetytype INTEGER, currentpropetyvalue INTEGER);
CREATE TABLE type_equip_store (pieceid INTEGER, materialnum INTEGER, profession INTEGER);
CREATE TABLE type_equipfacade (id INTEGER, module TEXT, motion_group TEXT);
CREATE TABLE type_equipsuit (id INTEGER, name TEXT);
CREATE TABLE type_equipsuitappend (equipsuitid INTEGER, suitnumber INTEGER, propertyid INTEGER, propertytype INTEGER, propertyvalue INTEGER, profession INTEGER);
CREATE TABLE type_equipsuitobject (objectid INTEGER, equipsuitid INTEGER);
CREATE TABLE type_fashion (id INTEGER, profession INTEGER, equipplace INTEGER, fashiongrade INTEGER);
CREATE TABLE type_fashionfacade (id INTEGER, fashionid INTEGER, motion_group TEXT, module TEXT, material TEXT);
CREATE TABLE type_fashionproperty (equipplace INTEGER, fashiongrade INTEGER, propertytype INTEGER, propertyid INTEGER, valuetype INTEGER, propertyvalue INTEGER);
CREATE TABLE type_fashionsuit (fashionsuitid TEXT, fashiongrade INTEGER, name TEXT);
CREATE TABLE type_fashionsuitappend (fashionsuitid INTEGER, suitnumber INTEGER, propertyid INTEGER, propertytype INTEGER, currentpropertyvalue INTEGER);
CREATE TABLE type_fashionsuitobject (suitid INTEGER, fashionid INTEGER);
CREATE TABLE type_fashionsuitproperty (id INTEGER, fashionsuitid INTEGER, strength INTEGER, intellect INTEGER, stamina INTEGER);
CREATE TABLE type_forging (equipid INTEGER, forginglevel INTEGER, probability INTEGER, forging_cost INTEGER, property_ratio REAL, sell_price INTEGER, fighting INTEGER, resolve INTEGER);
CREATE TABLE type_forging_riseproperty (equipid INTEGER, profession INTEGER, forginglevel INTEGER, propetytype INTEGER, currentpropetyvalue INTEGER);
CREATE TABLE type_forging_voucher (ticketid INTEGER, minlevel INTEGER, level INTEGER, equipvariety INTEGER);
CREATE TABLE type_gang (ganglevel INTEGER, exp INTEGER);
CREATE TABLE type_gangskill (skill_id INTEGER, skill_name TEXT, skill_icon TEXT);
CREATE TABLE type_gangskill_describe (skill_id INTEGER, skill_level INTEGER, skill_describe TEXT, skill_upgradecost INTEGER);
CREATE TABLE type_gem (id INTEGER, gemrank INTEGER, gemtype INTEGER, colortype INTEGER, gemcolor INTEGER, gemicon TEXT, composedgemid INTEGER);
CREATE TABLE type_gemappend (id INTEGER, objectid INTEGER, propertytype INTEGER, propertyindex INTEGER, propertyvalue INTEGER, valuetype INTEGER);
CREATE TABLE type_gemcompose (id INTEGER, composeid INTEGER, gemrank INTEGER, gemnumber INTEGER, gempro INTEGER, costsilver INTEGER, costgold INTEGER);
CREATE TABLE type_honor_store (id INTEGER, object_id INTEGER, number INTEGER, price INTEGER);
CREATE TABLE type_item (id INTEGER, cd_time INTEGER);
CREATE TABLE type_ladder_socre_reward (id INTEGER, object_id INTEGER, object_num INTEGER, cost_socre INTEGER);
CREATE TABLE type_monster (id INTEGER, name TEXT, type INTEGER, level INTEGER, hp INTEGER, mp INTEGER, strength INTEGER, intellect INTEGER, stamina INTEGER, spirit INTEGER, phyattack INTEGER, magattack INTEGER, indattack INTEGER, phydefense INTEGER, magdefense INTEGER, phycritical INTEGER, magcritical INTEGER, magresistance INTEGER, hit INTEGER, dodge INTEGER, blocking INTEGER, attspeed INTEGER, castspeed INTEGER, copymovespeed INTEGER, hprecover INTEGER, mprecover INTEGER, rigidity INTEGER, icereinforce INTEGER, iceresistance INTEGER, firereinforce INTEGER, fireresistance INTEGER, lightreinforce INTEGER, lightresistance INTEGER, darkreinforce INTEGER, darkresistance INTEGER);
CREATE TABLE type_npc (npcid INTEGER, npcname TEXT, npc_type INTEGER, npcicon TEXT, name_icon TEXT, functionicon TEXT, mapicon TEXT, npc_chart TEXT, functin_desc TEXT, operation TEXT, npcremark TEXT);
CREATE TABLE type_npc_before_chart (npcid INTEGER, chartflag INTEGER);
CREATE TABLE type_npcshop (npcid INTEGER, shoptype INTEGER);
CREATE TABLE type_object (id INTEGER, name TEXT, kind INTEGER, subkind INTEGER, color INTEGER, usedlevel INTEGER, actobject INTEGER, usedtime INTEGER, objecticon TEXT, weight INTEGER, stacklimit INTEGER, baglimit INTEGER, picktype INTEGER, gettype INTEGER, cdtime INTEGER, buygold INTEGER, sellgold INTEGER, validtime TEXT, canshop INTEGER, candecompose INTEGER, innoclock INTEGER, useremark TEXT, describe TEXT);
CREATE TABLE type_objectcompose (objectid INTEGER, profession INTEGER, composelevel INTEGER, cost_silver INTEGER);
CREATE TABLE type_objectcompose_describe (equip_level INTEGER, describe TEXT);
CREATE TABLE type_objectcomposedetail (objectid INTEGER, detailid INTEGER, detailnum INTEGER);
CREATE TABLE type_objectcomposeguide (objectid INTEGER, guidename TEXT, guideid INTEGER, guidetype INTEGER, guidelevel INTEGER);
CREATE TABLE type_objectdropmodle (subkind INTEGER, dropmodle TEXT);
CREATE TABLE type_objectguid (objectid INTEGER, guidename TEXT, guideid INTEGER, guidetype INTEGER, guidelevel INTEGER);
CREATE TABLE type_objectuseguid (objectid INTEGER, guideid INTEGER, guidetype INTEGER, guidelevel INTEGER);
CREATE TABLE type_openpackage (rows INTEGER, cost INTEGER, costtype INTEGER);
CREATE TABLE type_pet (id INTEGER, name TEXT, petpropertytype INTEGER);
CREATE TABLE type_pet_compound (petid INTEGER, chipid INTEGER, riselevel INTEGER, chipnum INTEGER, scale REAL);
CREATE TABLE type_pet_property (petpropertytype INTEGER, level INTEGER, exp INTEGER, hp INTEGER, phyattack INTEGER, phydefense INTEGER);
CREATE TABLE type_pet_riseproperty (petpropertytype INTEGER, riselevel INTEGER, propetytype INTEGER, propetyvalue INTEGER);
CREATE TABLE type_pet_skill (petid INTEGER, skillid INTEGER, riselevel INTEGER, skilltype INTEGER, mainskill INTEGER, iconid INTEGER);
CREATE TABLE type_playerupgrade (id INTEGER, name TEXT, profession INTEGER, level INTEGER, exp INTEGER, totalexp INTEGER, hp INTEGER, mp INTEGER, strength INTEGER, intellect INTEGER, stamina INTEGER, spirit INTEGER, phyattack INTEGER, magattack INTEGER, indattack INTEGER, phydefense INTEGER, magdefense INTEGER, phycritical INTEGER, magcritical INTEGER, magresistance INTEGER, hit INTEGER, dodge INTEGER, blocking INTEGER, attspeed INTEGER, castspeed INTEGER, copymovespeed INTEGER, hprecover INTEGER, mprecover INTEGER, rigidity INTEGER, icereinforce INTEGER, iceresistance INTEGER, firereinforce INTEGER, fireresistance INTEGER, lightreinforce INTEGER, lightresistance INTEGER, darkreinforce INTEGER, darkresistance INTEGER);
CREATE TABLE type_profession (id INTEGER, professiontype INTEGER, headicon TEXT);
CREATE TABLE type_ride (id INTEGER, name TEXT);
CREATE TABLE type_role_module_collider (module_id INTEGER, node_name TEXT, size TEXT, center TEXT, offset TEXT, rotation TEXT, name TEXT);
CREATE TABLE type_role_module_info (id TEXT, height REAL, width REAL, die_type INTEGER);
CREATE TABLE type_role_show (id INTEGER, name TEXT, type TEXT, module_id INTEGER, texture TEXT, ai_id INTEGER, scale INTEGER, toilet INTEGER, unmatched INTEGER, collider INTEGER);
CREATE TABLE type_runes (id INTEGER, model TEXT, describe TEXT);
CREATE TABLE type_secret (id INTEGER, secretfloor INTEGER, fighting INTEGER, remark TEXT, playtype INTEGER, unlock_level INTEGER);
CREATE TABLE type_secretreward (id INTEGER, secretfloor INTEGER, rank INTEGER, objectid INTEGER, objectnum INTEGER, ratio INTEGER);
CREATE TABLE type_skill (id INTEGER, profession INTEGER, skilltype INTEGER, parentid INTEGER, skillname TEXT, description TEXT, upgradelevel INTEGER, skillcostcount INTEGER, skillpos INTEGER, skillaction TEXT, cdtime INTEGER);
CREATE TABLE type_skill_attribute (id INTEGER, skill_id INTEGER, skill_lv INTEGER, part_id INTEGER, costmp INTEGER, type TEXT, hit_scope INTEGER, percent REAL, fixed INTEGER, damage_type INTEGER, hit_motion TEXT, tmp_init_velocity TEXT, back_away REAL, buff_id TEXT, keep_time TEXT, trigger_chance TEXT, battle_type INTEGER, skillbelong INTEGER, skillremark TEXT);
CREATE TABLE type_skill_cohesion (skill_id INTEGER, skill_need INTEGER, combo_skill INTEGER, combo_motion TEXT, keep_time INTEGER, click_count INTEGER);
CREATE TABLE type_skillpassive_damage (skill_id INTEGER, part_id INTEGER, passiveskill_id INTEGER, percent INTEGER, fixed INTEGER, buff_id INTEGER, trigger_chance INTEGER, keep_time INTEGER);
CREATE TABLE type_smallsecretary (menu INTEGER, name INTEGER, description TEXT, star INTEGER, direction INTEGER);
CREATE TABLE type_smallsecretarymapping (propertyname TEXT, propertyindex INTEGER, propertyvalue TEXT);
CREATE TABLE type_soul (soulnumber INTEGER, profession INTEGER, propertytype INTEGER, soul_level INTEGER, propertyvalue INTEGER);
CREATE TABLE type_success (id INTEGER);
CREATE TABLE type_systemfunction (id INTEGER, name TEXT, parentid INTEGER, gradeposition INTEGER, gradetier INTEGER, unlocklevel INTEGER);
CREATE TABLE type_systemremark (id INTEGER, remark TEXT);
CREATE TABLE type_task_status_type (task_id TEXT, task_status TEXT);
CREATE TABLE type_treasurebox_ratio (box_id INTEGER, profession INTEGER, object_id INTEGER);
CREATE TABLE type_vip (id INTEGER, viplevel INTEGER, exp INTEGER, totalexp INTEGER);
CREATE TABLE type_vipaccess (viplevel INTEGER, propertytype INTEGER, propertyvalue INTEGER);
CREATE TABLE type_rob_compose (id INTEGER, category INTEGER, objectid INTEGER, objectnum INTEGER, pieceid INTEGER, piecenum INTEGER, needrob INTEGER);
CREATE TABLE type_wishland (id INTEGER, expenddiamond INTEGER);
CREATE TABLE type_wishseed (id INTEGER, level INTEGER, price INTEGER, reap INTEGER, refreshdiamond INTEGER);
CREATE TABLE type_vipdiscribe (viplevel INTEGER, num INTEGER, discribe TEXT);
CREATE TABLE type_wish (id INTEGER, wishcolor INTEGER, propertyindex INTEGER, wishexp INTEGER);
CREATE TABLE type_wishhole (wishhole INTEGER, minlevel INTEGER);
CREATE TABLE type_wishpackage (num INTEGER, cost INTEGER);
CREATE TABLE type_wishproperty (wishcolor INTEGER, wishlevel INTEGER, propertyindex INTEGER, propertyvalue INTEGER);
CREATE TABLE type_wishupdateexp (wishcolor INTEGER, wishlevel INTEGER, totalexp INTEGER);
INSERT INTO type_profession VALUES (0,0,'head_0'),(1,1,'head_1'),(2,2,'head_2'),(3,3,'head_3');
INSERT INTO type_playerupgrade (id,name,profession,level,exp,totalexp,hp,mp,strength,intellect,stamina,spirit,phyattack,magattack,indattack,phydefense,magdefense,phycritical,magcritical,magresistance,hit,dodge,blocking,attspeed,castspeed,copymovespeed,hprecover,mprecover,rigidity,icereinforce,iceresistance,firereinforce,fireresistance,lightreinforce,lightresistance,darkreinforce,darkresistance) VALUES
(1,'Warrior',0,1,100,100,520,100,12,4,10,4,42,0,0,30,12,5,0,0,500,5,5,10000,10000,10000,5,2,10,0,0,0,0,0,0,0,0),
(2,'Warrior',0,2,250,350,600,110,14,4,12,5,48,0,0,35,14,5,0,0,635,5,5,10000,10000,10000,6,2,10,0,0,0,0,0,0,0,0),
(3,'Warrior',0,3,450,800,690,120,16,5,14,5,55,0,0,40,16,6,0,0,769,5,6,10000,10000,10000,7,3,10,0,0,0,0,0,0,0,0),
(1,'Mage',1,1,100,100,380,220,4,12,6,10,0,48,0,15,25,0,6,5,500,5,0,10000,10000,10000,3,5,10,0,0,0,0,0,0,0,0),
(2,'Mage',1,2,250,350,430,250,4,14,7,12,0,55,0,17,29,0,6,5,635,5,0,10000,10000,10000,3,6,10,0,0,0,0,0,0,0,0),
(3,'Mage',1,3,450,800,490,280,5,16,8,14,0,63,0,19,33,0,7,6,769,5,0,10000,10000,10000,4,7,10,0,0,0,0,0,0,0,0),
(1,'Archer',2,1,100,100,440,150,8,6,8,6,45,0,0,20,18,7,0,0,500,8,0,11000,10000,10000,4,3,10,0,0,0,0,0,0,0,0),
(2,'Archer',2,2,250,350,500,170,9,7,9,7,51,0,0,23,20,7,0,0,635,8,0,11000,10000,10000,4,3,10,0,0,0,0,0,0,0,0),
(3,'Archer',2,3,450,800,570,190,11,8,10,8,58,0,0,26,22,8,0,0,769,9,0,11000,10000,10000,5,4,10,0,0,0,0,0,0,0,0),
(1,'Saints',3,1,100,100,480,180,8,8,10,10,36,0,0,26,22,4,0,3,500,5,3,10000,10000,10000,6,4,10,0,0,0,0,0,0,0,0),
(2,'Saints',3,2,250,350,550,200,9,9,12,11,41,0,0,30,25,4,0,3,635,5,3,10000,10000,10000,7,4,10,0,0,0,0,0,0,0,0),
(3,'Saints',3,3,450,800,630,220,10,10,14,12,47,0,0,34,28,5,0,4,769,5,4,10000,10000,10000,8,5,10,0,0,0,0,0,0,0,0);
INSERT INTO type_object (id,name,kind,subkind,color,usedlevel,actobject,usedtime,objecticon,weight,stacklimit,baglimit,picktype,gettype,cdtime,buygold,sellgold,validtime,canshop,candecompose,innoclock,useremark,describe) VALUES
(1100000001,'Iron Spear',10,0,1,1,0,0,'1100000001',1,1,0,0,0,0,500,50,'0',1,1,0,'','A plain spear for a warrior.'),
(1100000002,'Iron Breastplate',10,8,1,1,0,0,'1100000002',1,1,0,0,0,0,400,40,'0',1,1,0,'','Heavy armour for a warrior.'),
(1100000003,'Oak Wand',10,2,1,1,0,0,'1100000003',1,1,0,0,0,0,500,50,'0',1,1,0,'','A wand for a mage.'),
(1100000004,'Cloth Robe',10,13,1,1,0,0,'1100000004',1,1,0,0,0,0,400,40,'0',1,1,0,'','A robe for a mage.'),
(1100000005,'Short Bow',10,5,1,1,0,0,'1100000005',1,1,0,0,0,0,500,50,'0',1,1,0,'','A bow for an archer.'),
(1100000006,'Leather Jerkin',10,18,1,1,0,0,'1100000006',1,1,0,0,0,0,400,40,'0',1,1,0,'','Leather armour for an archer.'),
(1100000007,'Prayer Mace',10,7,1,1,0,0,'1100000007',1,1,0,0,0,0,500,50,'0',1,1,0,'','A mace for a saint.'),
(1100000008,'Plate Vest',10,23,1,1,0,0,'1100000008',1,1,0,0,0,0,400,40,'0',1,1,0,'','Plate armour for a saint.'),
(1100000009,'Copper Ring',10,29,2,3,0,0,'1100000009',1,1,0,0,0,0,800,80,'0',1,1,0,'','A ring any class can wear.'),
(1200000001,'Festival Coat',12,13,3,1,0,0,'1200000001',1,1,0,0,0,0,0,100,'0',1,1,0,'','A coat for festive days.'),
(1305610001,'Small Healing Potion',13,56,1,1,1,0,'1305610001',1,99,0,0,0,10,20,2,'0',1,0,0,'Use to restore 200 HP.','Restores 200 HP.'),
(1305710001,'Small Mana Potion',13,57,1,1,1,0,'1305710001',1,99,0,0,0,10,20,2,'0',1,0,0,'Use to restore 100 MP.','Restores 100 MP.'),
(1306530006,'Wish Gift Box',13,53,2,1,1,0,'1306530006',1,99,0,0,0,0,0,0,'0',0,0,0,'Open to receive a gift.','A box with a small gift.'),
(1306520001,'Pet Biscuit',13,0,1,1,1,0,'1306520001',1,99,0,0,0,0,50,5,'0',1,0,0,'Feed to a pet for experience.','Gives a pet 100 experience.'),
(1306970001,'Wolf Pup Soulstone',16,97,2,1,0,0,'1306970001',1,99,0,0,0,0,0,10,'0',0,0,0,'','Gather ten to call a Wolf Pup.'),
(1307130003,'Reinforce Stone',13,0,1,1,0,0,'1307130003',1,99,0,0,0,0,100,10,'0',1,0,0,'','Used to forge equipment.'),
(1306750021,'Forge Scroll +15',11,0,3,10,0,0,'1306750021',1,99,0,0,0,0,0,0,'0',0,0,0,'','Forges a weapon straight to +15.'),
(1308030001,'Silver',13,0,1,1,0,0,'1308030001',0,0,0,0,0,0,600,0,'0',0,0,0,'','Coins of silver.'),
(1308530001,'Diamond',13,0,4,1,0,0,'1308530001',0,0,0,0,0,0,0,0,'0',0,0,0,'','Precious diamonds.');
INSERT INTO type_item VALUES (1305610001,10),(1305710001,10);
INSERT INTO type_equip VALUES
(1100000001,'Iron Spear',0,0,1,1,100,1,1,-1,1,500,50,0,0,3,0,0,0,18,0,0,0,0,2,''),
(1100000002,'Iron Breastplate',0,1,2,1,120,1,1,-1,1,400,40,60,0,0,0,3,0,0,0,0,12,6,0,''),
(1100000003,'Oak Wand',1,0,1,1,100,1,1,-1,1,500,50,0,20,0,3,0,0,0,18,0,0,0,0,''),
(1100000004,'Cloth Robe',1,1,2,1,120,1,1,-1,1,400,40,40,20,0,0,2,0,0,0,0,6,12,0,''),
(1100000005,'Short Bow',2,0,1,1,100,1,1,-1,1,500,50,0,0,3,0,0,0,17,0,0,0,0,3,''),
(1100000006,'Leather Jerkin',2,1,2,1,120,1,1,-1,1,400,40,50,0,0,0,3,0,0,0,0,9,9,0,''),
(1100000007,'Prayer Mace',3,0,1,1,100,1,1,-1,1,500,50,0,10,2,0,0,2,16,0,0,0,0,1,''),
(1100000008,'Plate Vest',3,1,2,1,120,1,1,-1,1,400,40,55,0,0,0,3,0,0,0,0,10,10,0,''),
(1100000009,'Copper Ring',-1,6,3,2,80,3,2,-1,1,800,80,30,10,0,0,0,0,0,0,5,0,0,0,'');
INSERT INTO type_fashion VALUES (1200000001,-1,1,1);
INSERT INTO type_fashionproperty VALUES (1,1,0,9,0,15);
INSERT INTO type_fashionsuit VALUES ('1',1,'Festival');
INSERT INTO type_fashionsuitobject VALUES (1,1200000001);
INSERT INTO type_fashionsuitappend VALUES (1,2,3,0,10);
INSERT INTO type_fashionsuitappend VALUES (1,3,1501,1,0);
INSERT INTO type_fashionsuitproperty VALUES (1,1,10,10,10);
INSERT INTO type_forging VALUES
(1100000001,1,100,1,0.05,60,20,1),(1100000001,2,90,2,0.1,80,40,2),(1100000001,3,80,4,0.15,100,60,3),
(1100000003,1,100,1,0.05,60,20,1),(1100000003,2,90,2,0.1,80,40,2),(1100000003,3,80,4,0.15,100,60,3),
(1100000005,1,100,1,0.05,60,20,1),(1100000005,2,90,2,0.1,80,40,2),(1100000005,3,80,4,0.15,100,60,3),
(1100000007,1,100,1,0.05,60,20,1),(1100000007,2,90,2,0.1,80,40,2),(1100000007,3,80,4,0.15,100,60,3);
INSERT INTO type_forging_voucher VALUES (1306750021,10,15,1);
INSERT INTO type_equip_refine VALUES (1,1,1,0.1,1,2),(1,1,2,0.1,1,2),(1,2,1,0.2,2,3),(1,2,2,0.2,2,3);
INSERT INTO type_openpackage VALUES (1,10,1),(2,20,1),(3,30,1);
INSERT INTO type_objectguid VALUES (1307130003,'Forest Edge',1101,1,1);
INSERT INTO type_attributehide VALUES (1,0,0),(3,0,0),(4,0,0),(5,0,0),(7,1,0),(8,1,0),(10,1,0),(11,1,0),(12,1,10),(13,1,10);
INSERT INTO type_skill VALUES
(10001,0,0,-1,'Cleave','Strikes the enemies in front.',1,1,0,'CC_Skill_1',5000),
(10002,0,0,-1,'Whirlwind','Spins and hits everything around.',3,1,1,'CC_Skill_2',8000),
(10003,0,0,-1,'War Cry','A shout that weakens the enemies around.',5,2,2,'CC_Skill_3',15000),
(10011,0,1,10001,'Sharp Edge','Cleave hits harder.',4,1,-3,'',0),
(10012,0,1,10002,'Second Wind','Whirlwind spins longer.',6,1,-3,'',0),
(10013,0,1,10003,'Battle Fury','War Cry weakens more.',8,1,-3,'',0),
(11001,1,0,-1,'Fire Bolt','Throws a bolt of fire.',1,1,0,'CC_Skill_1',4000),
(11002,1,0,-1,'Frost Nova','Freezes the enemies nearby.',3,1,1,'CC_Skill_2',10000),
(11003,1,0,-1,'Meteor','Calls a burning rock from the sky.',5,2,2,'CC_Skill_3',15000),
(11011,1,1,11001,'Kindling','Fire Bolt burns longer.',1,1,-3,'',0),
(11012,1,1,11002,'Deep Freeze','Frost Nova holds longer.',6,1,-3,'',0),
(11013,1,1,11003,'Scorched Earth','Meteor leaves the ground burning.',8,1,-3,'',0),
(12001,2,0,-1,'Power Shot','A strong single arrow.',1,1,0,'CC_Skill_1',4000),
(12002,2,0,-1,'Multi Shot','Fires three arrows at once.',3,1,1,'CC_Skill_2',8000),
(12003,2,0,-1,'Arrow Rain','A rain of arrows on an area.',5,2,2,'CC_Skill_3',15000),
(12011,2,1,12001,'Steady Aim','Power Shot hits more often.',4,1,-3,'',0),
(12012,2,1,12002,'Wide Spread','Multi Shot fires wider.',6,1,-3,'',0),
(12013,2,1,12003,'Heavy Rain','Arrow Rain lasts longer.',8,1,-3,'',0),
(13001,3,0,-1,'Holy Strike','Strikes with holy light.',1,1,0,'CC_Skill_1',5000),
(13002,3,0,-1,'Healing Light','Heals the saint.',3,1,1,'CC_Skill_2',12000),
(13003,3,0,-1,'Judgement','Calls judgement on the enemies around.',5,2,2,'CC_Skill_3',15000),
(13011,3,1,13001,'Devotion','Holy Strike costs less mana.',4,1,-3,'',0),
(13012,3,1,13002,'Mercy','Healing Light heals more.',6,1,-3,'',0),
(13013,3,1,13003,'Wrath','Judgement strikes harder.',8,1,-3,'',0),
(19001,1606410001,0,-1,'Bite','The pet bites its target.',1,0,0,'CC_Skill_1',4000),
(19002,1606410001,1,-1,'Thick Fur','The pet takes less damage.',1,0,-3,'',0),
(19003,1606410001,0,-1,'Pounce','The pet leaps at its target.',1,0,1,'CC_Skill_2',8000);
INSERT INTO type_skill_attribute VALUES
(1,10001,1,1,10,'damage',1,120.0,20,0,'CC_BeAttack','0',0.5,'','','',0,0,'Deals 120% damage plus 20.'),
(2,10001,2,1,12,'damage',1,130.0,30,0,'CC_BeAttack','0',0.5,'','','',0,0,'Deals 130% damage plus 30.'),
(3,10002,1,1,15,'damage',2,90.0,10,0,'CC_BeAttack','0',1.0,'','','',0,0,'Deals 90% damage to all around.'),
(4,10003,1,1,20,'damage',2,60.0,10,0,'CC_BeAttack','0',0.0,'1001','5','10000',0,0,'Deals 60% damage and lowers attack by 20 for 5 seconds.'),
(5,11001,1,1,12,'damage',1,130.0,15,1,'CC_BeAttack','0',0.3,'','','',0,0,'Deals 130% magic damage plus 15.'),
(6,11001,2,1,14,'damage',1,140.0,25,1,'CC_BeAttack','0',0.3,'','','',0,0,'Deals 140% magic damage plus 25.'),
(7,11002,1,1,18,'damage',2,80.0,10,1,'CC_BeAttack','0',0.0,'','','',0,0,'Deals 80% magic damage to all around.'),
(8,11003,1,1,25,'damage',3,200.0,40,1,'CC_BeAttack','0',1.0,'','','',0,0,'Deals 200% magic damage in an area.'),
(9,12001,1,1,10,'damage',1,140.0,10,0,'CC_BeAttack','0',0.8,'','','',0,0,'Deals 140% damage plus 10.'),
(10,12001,2,1,12,'damage',1,150.0,20,0,'CC_BeAttack','0',0.8,'','','',0,0,'Deals 150% damage plus 20.'),
(11,12002,1,1,15,'damage',2,70.0,10,0,'CC_BeAttack','0',0.3,'','','',0,0,'Deals 70% damage with each arrow.'),
(12,12003,1,1,22,'damage',3,150.0,30,0,'CC_BeAttack','0',0.0,'','','',0,0,'Deals 150% damage in an area.'),
(13,13001,1,1,10,'damage',1,110.0,20,1,'CC_BeAttack','0',0.3,'','','',0,0,'Deals 110% holy damage plus 20.'),
(14,13001,2,1,12,'damage',1,120.0,30,1,'CC_BeAttack','0',0.3,'','','',0,0,'Deals 120% holy damage plus 30.'),
(15,13002,1,1,20,'heal',0,0.0,150,1,'CC_BeAttack','0',0.0,'','','',0,0,'Heals 150 HP.'),
(16,13003,1,1,25,'damage',3,180.0,30,1,'CC_BeAttack','0',0.5,'','','',0,0,'Deals 180% holy damage to all around.'),
(17,19001,1,1,0,'damage',1,100.0,5,0,'CC_BeAttack','0',0.2,'','','',0,1,'The pet deals 100% damage plus 5.'),
(18,19003,1,1,0,'damage',1,150.0,10,0,'CC_BeAttack','0',0.5,'','','',0,1,'The pet deals 150% damage plus 10.');
INSERT INTO type_skill_cohesion VALUES (10001,10001,10002,'CC_Skill_2',2,1);
INSERT INTO type_buff VALUES (1001,1,1,0,5,'Attack -20');
INSERT INTO type_buff_client (id,buffid,name,show_id,structureid,propertyid,propertyvalue,propertytype,valuetype,trigger_chance,cd,keep_time,stime,effectrange,max_repeat_times) VALUES (1001,1001,'Weakened',0,1,'7','-20',0,0,10000,0,5,0,0,0);
INSERT INTO type_buff_client (id,buffid,name,show_id,structureid,propertyid,propertyvalue,propertytype,valuetype,trigger_chance,cd,keep_time,stime,effectrange,max_repeat_times) VALUES (1501,1501,'Festive'||char(10)||'Cheer',0,1,'7','0',0,0,10000,0,0,0,0,0);
INSERT INTO type_buff_structure VALUES (1,'AttributeChangeEff',0);
INSERT INTO type_copy VALUES
(1101,'Forest Edge',1,0,1,'fb_back_1101','fb_1101','fb_name_1101',0,1,'Wolves roam the edge of the forest.'),
(1102,'Wolf Den',1,0,3,'fb_back_1102','fb_1102','fb_name_1102',3,1,'The pack leader guards its den.'),
(1103,'Ruined Watchtower',1,0,5,'fb_back_1103','fb_1103','fb_name_1103',6,1,'Bandits have taken the old tower.'),
(1301,'Forest Edge (Elite)',12,1101,1,'fb_back_1101','fb_1101','fb_name_1101',0,1,'Stronger wolves at the edge of the forest.');
INSERT INTO type_copylevel VALUES (1,1101,1),(1,1102,1),(1,1103,1),(1,1301,1);
INSERT INTO type_copyloot VALUES
(1101,1,1,1305610001,-1),(1101,1,2,1100000001,0),(1101,1,3,1100000003,1),(1101,1,4,1100000005,2),(1101,1,5,1100000007,3),
(1102,1,1,1305710001,-1),(1102,1,2,1100000002,0),(1102,1,3,1100000004,1),(1102,1,4,1100000006,2),(1102,1,5,1100000008,3),
(1103,1,1,1307130003,-1),(1103,1,2,1100000009,-1),
(1301,1,1,1307130003,-1),(1301,1,2,1306970001,-1);
INSERT INTO type_copy_fighting VALUES (1101,1,300),(1102,1,450),(1103,1,600),(1301,1,900);
INSERT INTO type_copy_star VALUES
(1101,1,1,'Clear the dungeon'),(1101,2,1,'Clear it within 120 seconds'),(1101,3,1,'Lose less than 30% of your HP'),
(1102,1,1,'Clear the dungeon'),(1102,2,1,'Clear it within 150 seconds'),(1102,3,1,'Lose less than 30% of your HP'),
(1103,1,1,'Clear the dungeon'),(1103,2,1,'Clear it within 180 seconds'),(1103,3,1,'Lose less than 30% of your HP');
INSERT INTO type_copy_star_reward VALUES (1101,1,10),(1102,1,10),(1103,1,15);
INSERT INTO type_monster (id,name,type,level,hp,mp,strength,intellect,stamina,spirit,phyattack,magattack,indattack,phydefense,magdefense,phycritical,magcritical,magresistance,hit,dodge,blocking,attspeed,castspeed,copymovespeed,hprecover,mprecover,rigidity,icereinforce,iceresistance,firereinforce,fireresistance,lightreinforce,lightresistance,darkreinforce,darkresistance) VALUES
(1208001,'Training Dummy',1,1,300,0,5,5,5,5,10,0,0,10,10,0,0,0,480,0,0,10000,10000,10000,0,0,0,0,0,0,0,0,0,0,0),
(1200101,'Forest Wolf',1,1,160,0,6,2,6,2,22,0,0,12,8,3,0,0,480,5,0,11000,10000,10000,0,0,10,0,0,0,0,0,0,0,0),
(1200102,'Bandit Scout',1,2,200,50,8,4,7,3,26,0,0,15,10,4,0,0,620,6,3,10000,10000,10000,0,0,10,0,0,0,0,0,0,0,0),
(1200103,'Bandit Chief',1,3,2400,200,15,8,15,8,150,0,0,30,20,6,0,5,750,5,10,10000,10000,10000,10,5,30,0,0,0,0,0,0,0,0);
INSERT INTO type_blood_volume VALUES (1,1),(2,1),(3,3);
INSERT INTO type_npc VALUES
(1105001,'Captain Aldric',2,'npc_1105001','name_1105001','func_task','map_npc_task','The forest is not safe. Will you help us?','Quests','Talk','Captain of the town guard'),
(1105012,'Mira the Merchant',1,'npc_1105012','name_1105012','func_shop','map_npc_shop','Potions and supplies, friend. Take a look.','Supplies','Shop','Sells potions and supplies'),
(1105017,'Vending Machine',1,'npc_1105017','name_1105017','func_vip','map_npc_vip','Insert a coin.','VIP vending','Use','VIP vending machine'),
(1105018,'Storekeeper Bran',1,'npc_1105018','name_1105018','func_storage','map_npc_storage','Your goods are safe with me.','Warehouse','Store','Keeps your goods');
INSERT INTO type_npc_before_chart VALUES (1105001,1),(1105012,0);
INSERT INTO type_npcshop VALUES (1105012,1),(1105018,2);
INSERT INTO type_task_status_type VALUES ('10004','Main quest'),('10005','Side quest'),('10006','Elite quest');
INSERT INTO type_role_show VALUES
(1105001,'Captain Aldric','CT_Npc',1105001,'',0,10000,0,0,1),
(1105012,'Mira the Merchant','CT_Npc',1105012,'',0,10000,0,0,1),
(1208001,'Training Dummy','CT_Monster',1208001,'',1,10000,0,0,1),
(1200101,'Forest Wolf','CT_Monster',1200101,'',1,10000,0,0,1),
(1200102,'Bandit Scout','CT_Monster',1200102,'',1,10000,0,0,1),
(1200103,'Bandit Chief','CT_Monster',1200103,'',2,15000,0,0,1);
INSERT INTO type_role_module_info VALUES ('1105001',1.8,0.5,0),('1105012',1.7,0.5,0),('1208001',1.8,0.6,0),('1200101',1.0,0.8,1),('1200102',1.8,0.5,0),('1200103',2.2,0.7,0);
INSERT INTO type_role_module_collider VALUES
(1200101,'Bip01','(0.8,1,1.4)','(0,0.5,0)','','','body'),
(1200102,'Bip01','(0.5,1.8,0.5)','(0,0.9,0)','','','body'),
(1200103,'Bip01','(0.7,2.2,0.7)','(0,1.1,0)','','','body'),
(1200103,'Bip01 R Hand','(0.2,1.2,0.2)','(0,0.6,0)','(0,0.3,0)','(0,0,90)','weapon');
INSERT INTO type_pet VALUES (1606410001,'Wolf Pup',1);
INSERT INTO type_compound VALUES (1306970001,1606410001);
INSERT INTO type_pet_compound VALUES (1606410001,1306970001,0,10,1.0),(1606410001,1306970001,1,20,1.2);
INSERT INTO type_pet_property VALUES (1,1,100,300,20,10),(1,2,250,360,24,12),(1,3,450,420,28,14);
INSERT INTO type_pet_riseproperty VALUES (1,1,1,50),(1,1,7,5);
INSERT INTO type_pet_skill VALUES (1606410001,19001,0,0,1,19001),(1606410001,19003,1,0,0,19003),(1606410001,19002,0,1,0,19002);
INSERT INTO type_vip VALUES (0,0,0,0),(1,1,100,100),(2,2,500,600),(3,3,1000,1600),(4,4,2000,3600),(5,5,5000,8600),(6,6,10000,18600),(7,7,20000,38600),(8,8,50000,88600),(9,9,100000,188600),(10,10,200000,388600);
INSERT INTO type_vipdiscribe VALUES (1,1,'Fatigue cap raised to 120'),(1,2,'Tree shop opens'),(2,1,'Fatigue cap raised to 140'),(2,2,'Mystery shop opens'),(3,1,'Fatigue cap raised to 160'),(3,2,'Two more wish pond plots'),(4,1,'Fatigue cap raised to 180'),(4,2,'Stamina bought up to 6 times a day'),(5,1,'Fatigue cap raised to 200'),(5,2,'Stamina bought up to 7 times a day'),(6,1,'Fatigue cap raised to 220'),(6,2,'Stamina bought up to 8 times a day'),(7,1,'Fatigue cap raised to 240'),(7,2,'Stamina bought up to 9 times a day'),(8,1,'Fatigue cap raised to 260'),(8,2,'Stamina bought up to 10 times a day'),(9,1,'Fatigue cap raised to 280'),(9,2,'Stamina bought up to 11 times a day'),(10,1,'Fatigue cap raised to 300'),(10,2,'Stamina bought up to 12 times a day');
INSERT INTO type_vipaccess VALUES
(0,0,100),(1,0,120),(2,0,140),(3,0,160),(4,0,180),(5,0,200),(6,0,220),(7,0,240),(8,0,260),(9,0,280),(10,0,300),
(0,15,1),(1,15,1),(2,15,1),(3,15,1),(4,15,1),(5,15,1),(6,15,1),(7,15,1),(8,15,1),(9,15,1),(10,15,1),
(0,27,0),(1,27,0),(2,27,1),(3,27,1),(4,27,1),(5,27,1),(6,27,1),(7,27,1),(8,27,1),(9,27,1),(10,27,1),
(0,28,0),(1,28,1),(2,28,1),(3,28,1),(4,28,1),(5,28,1),(6,28,1),(7,28,1),(8,28,1),(9,28,1),(10,28,1),
(0,29,2),(1,29,2),(2,29,3),(3,29,4),(4,29,4),(5,29,4),(6,29,4),(7,29,4),(8,29,4),(9,29,4),(10,29,4);
INSERT INTO type_systemfunction VALUES
(1,'Character',-1,0,1,1),(2,'Backpack',-1,1,1,1),(3,'Settings',-1,2,1,1),(4,'Map',-1,3,1,1),(8,'Dungeons',-1,4,1,1),
(30,'Quests',-1,5,1,1),(14,'Equipment',-1,6,1,1),(26,'Skills',-1,7,1,1),(7,'Mall',-1,8,1,1),(23,'VIP',-1,9,1,1),
(71,'Forge',-1,10,1,1),(27,'Intensify',71,0,2,1),(57,'Pets',-1,11,1,1),(73,'Activities',-1,12,1,1);
INSERT INTO type_systemremark VALUES (3,'Skills\tSpend skill points to learn and raise skills.'),(6,'Activeness\tTake part in daily activities to earn rewards.');
INSERT INTO type_wishland VALUES (1,0),(2,20),(3,50);
INSERT INTO type_wishseed VALUES (1,1,100,300,5),(2,2,500,1500,10),(3,3,2000,6000,20);
INSERT INTO type_smallsecretary VALUES (1,1,'Clear the first chapter''s copies to open the next.',3,1);
INSERT INTO type_smallsecretarymapping VALUES ('name',1,'Clear dungeons'),('menu',1,'Getting stronger'),('advertisement',1,'Ways to raise your fighting power');
INSERT INTO type_systemfunction VALUES (10,'NPC Store',-1,13,1,1);
INSERT INTO type_systemremark VALUES (16,'VIP\tTop up diamonds to raise your VIP level and open more privileges.'),(17,'Relics\tClimb the tower floor by floor; each floor cleared gives its reward.');
INSERT INTO type_achievement VALUES (1,'First Steps','Reach level 1',1,'achieve_1',1,0,10),(2,'Seasoned','Reach level 10',10,'achieve_2',1,0,20),(3,'Friendly','Make a friend',1,'achieve_3',2,0,10),(4,'Wolf Hunter','Win copy 1101',1,'achieve_4',3,0,10),(5,'Challenger','Win a ladder challenge',1,'achieve_5',4,0,10),(6,'Risen','Reach level 2',2,'achieve_6',1,0,10);
INSERT INTO type_systemfunction VALUES (28,'Achievements',-1,19,1,1);
INSERT INTO type_objectuseguid VALUES (1305610001,0,0,0),(1305710001,0,0,0);
INSERT INTO type_objectguid VALUES (1308030001,'Forest Edge',1101,1,0);
INSERT INTO type_vipaccess VALUES (0,4,2),(1,4,3),(2,4,4),(3,4,5),(4,4,6),(5,4,7),(6,4,8),(7,4,9),(8,4,10),(9,4,11),(10,4,12);
INSERT INTO type_role_show VALUES (1105018,'Storekeeper Bran','CT_Npc',1105018,'',0,10000,0,0,1);
INSERT INTO type_role_module_info VALUES ('1105018',1.8,0.5,0);
INSERT INTO type_activityaward VALUES (900,1307130003,1),(900,1305610001,2);
INSERT INTO type_role_show VALUES (1105017,'Vending Machine','CT_Npc',1105017,'',0,10000,0,0,1);
INSERT INTO type_role_module_info VALUES ('1105017',1.8,0.5,0);
-- Job 22: a gift bag, a fashion box and a rename card, sold in the mall.
INSERT INTO type_object (id,name,kind,subkind,color,usedlevel,actobject,usedtime,objecticon,weight,stacklimit,baglimit,picktype,gettype,cdtime,buygold,sellgold,validtime,canshop,candecompose,innoclock,useremark,describe) VALUES
(1308230002,'Starter Gift Bag',13,82,2,1,1,0,'1308230002',1,99,0,0,0,0,0,0,'0',0,0,0,'','Three healing potions and a Reinforce Stone.'),
(1308230050,'Fashion Box',13,55,3,1,1,0,'1308230050',1,99,0,0,0,0,0,0,'0',0,0,0,'','Holds a festive coat.'),
(1306530021,'Rename Card',13,65,2,1,1,0,'1306530021',1,99,0,0,0,0,0,0,'0',0,0,0,'','Gives your role a new name.');
INSERT INTO type_objectuseguid VALUES (1308230002,0,0,0),(1308230050,0,0,0),(1306530021,0,0,0),(1306530006,0,0,0);
-- Job 26: the mystery shop's trader in the city; its refresh is open from VIP 0 (the roles' level).
INSERT INTO type_systemfunction VALUES (79,'Mystery Shop',-1,17,1,1);
INSERT INTO type_npc VALUES (1106003,'Mysterious Trader',1,'npc_1106003','name_1106003','func_black','map_npc_black','Rare goods, for those who can pay.','Mystery shop','Trade','Sells rare goods');
INSERT INTO type_role_show VALUES (1106003,'Mysterious Trader','CT_Npc',1106003,'',0,10000,0,0,1);
INSERT INTO type_role_module_info VALUES ('1106003',1.8,0.5,0);
UPDATE type_vipaccess SET propertyvalue = 1 WHERE propertytype = 27;
-- Job 29: what the goblin shop's low (10001) and high (10002) boxes give.
INSERT INTO type_systemfunction VALUES (52,'Goblin Shop',-1,16,1,1);
INSERT INTO type_treasurebox_ratio VALUES
(10001,-1,1305610001),(10001,-1,1305710001),(10001,-1,1307130003),(10001,-1,1306520001),
(10002,-1,1100000009),(10002,-1,1200000001),(10002,-1,1306530006),
(10002,0,1100000001),(10002,1,1100000003),(10002,2,1100000005),(10002,3,1100000007);
-- Job 38: holy marks, their colours, experience and holes.
INSERT INTO type_object (id,name,kind,subkind,color,usedlevel,actobject,usedtime,objecticon,weight,stacklimit,baglimit,picktype,gettype,cdtime,buygold,sellgold,validtime,canshop,candecompose,innoclock,useremark,describe) VALUES
(1707510001,'Mark of Vigor',17,75,1,1,0,0,'1707510001',1,1,0,0,0,0,0,10,'0',0,0,0,'','Raises your life.'),
(1707520001,'Mark of Might',17,75,2,1,0,0,'1707520001',1,1,0,0,0,0,0,20,'0',0,0,0,'','Raises your physical attack.'),
(1707530001,'Mark of Guard',17,75,3,1,0,0,'1707530001',1,1,0,0,0,0,0,30,'0',0,0,0,'','Raises your defense.'),
(1707540001,'Mark of Arcana',17,75,4,1,0,0,'1707540001',1,1,0,0,0,0,0,40,'0',0,0,0,'','Raises your magic attack.'),
(1707550001,'Mark of Fury',17,75,5,1,0,0,'1707550001',1,1,0,0,0,0,0,50,'0',0,0,0,'','Raises your physical critical.');
INSERT INTO type_wish VALUES (1707510001,1,1,50),(1707520001,2,7,80),(1707530001,3,10,120),(1707540001,4,8,160),(1707550001,5,12,200);
INSERT INTO type_wishhole VALUES (1,1),(2,1),(3,10),(4,20),(5,30),(6,40),(7,50),(8,60);
INSERT INTO type_wishpackage VALUES (20,0),(25,50),(30,100);
INSERT INTO type_wishupdateexp VALUES
(1,0,0),(1,1,40),(1,2,100),(1,3,200),(2,0,0),(2,1,40),(2,2,100),(2,3,200),(3,0,0),(3,1,60),(3,2,150),(3,3,300),
(4,0,0),(4,1,80),(4,2,200),(4,3,400),(5,0,0),(5,1,100),(5,2,250),(5,3,500);
INSERT INTO type_wishproperty VALUES
(1,0,1,20),(1,1,1,30),(1,2,1,40),(1,3,1,50),(2,0,7,5),(2,1,7,8),(2,2,7,11),(2,3,7,14),(3,0,10,6),(3,1,10,9),(3,2,10,12),(3,3,10,15),
(4,0,8,7),(4,1,8,10),(4,2,8,13),(4,3,8,16),(5,0,12,3),(5,1,12,4),(5,2,12,5),(5,3,12,6);
INSERT INTO type_systemfunction VALUES (58,'Holy Marks',-1,14,1,1);
-- Equipment work: refine.
INSERT INTO type_systemfunction VALUES (82,'Refine',71,1,2,1),(55,'Gems',71,2,2,1),(61,'Attribute Training',71,3,2,1),(67,'Equipment Compose',71,4,2,1),(81,'Break Down',71,5,2,1);
INSERT INTO type_object (id,name,kind,subkind,color,usedlevel,actobject,usedtime,objecticon,weight,stacklimit,baglimit,picktype,gettype,cdtime,buygold,sellgold,validtime,canshop,candecompose,innoclock,useremark,describe) VALUES
(1306530012,'Machine Parts',13,0,1,1,0,0,'1306530012',1,99,0,0,0,0,20,2,'0',1,0,0,'','Used to refine equipment.');
-- Equipment work: attribute training.
INSERT INTO type_object (id,name,kind,subkind,color,usedlevel,actobject,usedtime,objecticon,weight,stacklimit,baglimit,picktype,gettype,cdtime,buygold,sellgold,validtime,canshop,candecompose,innoclock,useremark,describe) VALUES
(1307130002,'Soul Stone',13,0,2,1,0,0,'1307130002',1,99,0,0,0,0,10,1,'0',1,0,0,'','Used to train attributes.');
INSERT INTO type_soul VALUES
(0,0,1,0,0),(1,0,1,1,50),(2,0,1,2,100),(3,0,1,3,150),(0,0,7,0,0),(1,0,7,1,5),(2,0,7,2,10),(3,0,7,3,15),(0,1,1,0,0),(1,1,1,1,50),(2,1,1,2,100),(3,1,1,3,150),(0,1,8,0,0),(1,1,8,1,5),(2,1,8,2,10),(3,1,8,3,15),(0,2,1,0,0),(1,2,1,1,50),(2,2,1,2,100),(3,2,1,3,150),(0,2,7,0,0),(1,2,7,1,5),(2,2,7,2,10),(3,2,7,3,15),(0,3,1,0,0),(1,3,1,1,50),(2,3,1,2,100),(3,3,1,3,150),(0,3,7,0,0),(1,3,7,1,5),(2,3,7,2,10),(3,3,7,3,15);
-- Equipment work: compose.
INSERT INTO type_object (id,name,kind,subkind,color,usedlevel,actobject,usedtime,objecticon,weight,stacklimit,baglimit,picktype,gettype,cdtime,buygold,sellgold,validtime,canshop,candecompose,innoclock,useremark,describe) VALUES
(1100000010,'Moonstone Ring',10,29,3,1,0,0,'1100000010',1,1,0,0,0,0,1200,120,'0',1,1,0,'','A ring composed from a copper ring and mana.');
INSERT INTO type_equip VALUES (1100000010,'Moonstone Ring',-1,6,3,3,80,1,3,1,1,1200,120,40,30,0,0,0,0,0,0,8,0,0,0,'');
INSERT INTO type_equipsuit VALUES (1,'Moonlight');
INSERT INTO type_equipsuitobject VALUES (1100000010,1);
INSERT INTO type_objectcompose_describe VALUES (0,'Level 1 to 6');
INSERT INTO type_objectcompose VALUES (1100000010,-1,1,100);
INSERT INTO type_objectcomposedetail VALUES (1100000010,1100000009,1),(1100000010,1305710001,2);
-- Equipment work: break down and exchange.
INSERT INTO type_equip_refine VALUES (1,0,1,0,0,1),(1,0,2,0,0,1),(2,0,3,0,0,2),(3,0,3,0,0,3);
INSERT INTO type_equip_store VALUES (1100000002,2,0),(1100000004,2,1),(1100000006,2,2),(1100000008,2,3),(1100000009,3,-1);
-- Job 10: the harbor, the second city, and its NPCs.
INSERT INTO type_npc VALUES (1105020,'Harbor Master Odell',1,'npc_1105020','name_1105020','func_task','map_npc_task','Ships leave at dawn.','Harbor','Talk','Keeper of the harbor'),(1105021,'Fishmonger Tess',1,'npc_1105021','name_1105021','func_shop','map_npc_shop','Fresh from the sea!','Fish','Shop','Sells the catch of the day');
INSERT INTO type_role_show VALUES (1105020,'Harbor Master Odell','CT_Npc',1105020,'',0,10000,0,0,1),(1105021,'Fishmonger Tess','CT_Npc',1105021,'',0,10000,0,0,1);
INSERT INTO type_role_module_info VALUES ('1105020',1.8,0.5,0),('1105021',1.7,0.5,0);
-- Job 13: follow the guide, unlock systems (the secretary opens at level 2).
INSERT INTO type_systemfunction VALUES (39,'Secretary',-1,14,1,2);
-- Job 71: the diamonds each guild level takes.
INSERT INTO type_gang VALUES (1,0),(2,100),(3,300),(4,600),(5,1000);
-- Job 72: the guild skills, each level's text and the contribution it takes to the next.
INSERT INTO type_gangskill VALUES (1,'Guild Vigor','gangskill_1'),(2,'Guild Might','gangskill_2');
INSERT INTO type_gangskill_describe VALUES (1,0,'Max HP +0',10),(1,1,'Max HP +50',20),(1,2,'Max HP +100',0),(2,0,'Attack +0',10),(2,1,'Attack +10',20),(2,2,'Attack +20',0);
-- Job 48: the elite copies (the second one opens at level 10) and the devil copies (the second and third at levels 15 and 30), with their loot.
INSERT INTO type_copy VALUES
(1302,'Wolf Den (Elite)',12,1102,10,'fb_back_1102','fb_1102','fb_name_1102',0,1,'The pack leader and its guards.'),
(1401,'Demon Gate',13,0,1,'fb_back_1401','fb_1401','fb_name_1401',0,0,'A demon guards the gate.'),
(1402,'Demon Hall',13,0,15,'fb_back_1402','fb_1402','fb_name_1402',0,0,'The demon''s hall.'),
(1403,'Demon Throne',13,0,30,'fb_back_1403','fb_1403','fb_name_1403',0,0,'The demon lord on its throne.');
INSERT INTO type_copylevel VALUES (1,1302,10),(1,1401,1),(1,1402,15),(1,1403,30);
INSERT INTO type_copyloot VALUES (1302,1,0,1307130003,-1),(1401,1,0,1307130003,-1),(1401,1,1,1305610001,-1),(1402,1,0,1307130003,-1),(1403,1,0,1307130003,-1);
-- The elite and devil copies deal the four cards their window offers (FbCardModelNew.m_max_card_nums), as copy 1101.
INSERT INTO type_copyloot VALUES (1301,1,3,1305610001,-1),(1301,1,4,1305710001,-1),(1302,1,1,1306970001,-1),(1302,1,2,1305610001,-1),(1302,1,3,1305710001,-1),
(1401,1,2,1305710001,-1),(1401,1,3,1306970001,-1),(1402,1,1,1305610001,-1),(1402,1,2,1305710001,-1),(1402,1,3,1306970001,-1),(1403,1,1,1305610001,-1),(1403,1,2,1305710001,-1),(1403,1,3,1306970001,-1);
-- Job 51: the relics tower's five floors (the fourth opens at level 10) and what each floor gives.
INSERT INTO type_secret VALUES
(1,1,300,'Wolves hold the first floor.',0,1),(2,2,400,'Bandits hold the second floor.',0,1),(3,3,600,'Wolves and bandits together.',0,1),
(4,4,800,'The tower''s guards.',0,10),(5,5,1000,'The tower''s keeper.',0,15);
INSERT INTO type_secretreward VALUES
(1,1,1,1305610001,2,10000),(2,1,2,1307130003,1,10000),(3,2,1,1305610001,3,10000),(4,2,2,1307130003,2,10000),
(5,3,1,1307130003,3,10000),(6,4,1,1307130003,4,10000),(7,5,1,1306970001,1,2500);
-- Plunder: a gold ingot composed from three plundered shards.
INSERT INTO type_object (id,name,kind,subkind,color,usedlevel,actobject,usedtime,objecticon,weight,stacklimit,baglimit,picktype,gettype,cdtime,buygold,sellgold,validtime,canshop,candecompose,innoclock,useremark,describe) VALUES
(1309600001,'Ingot Shard (Left)',19,66,2,1,0,0,'1309600001',1,99,0,0,0,0,0,5,'0',0,0,0,'','A shard of a gold ingot.'),
(1309600002,'Ingot Shard (Middle)',19,66,2,1,0,0,'1309600002',1,99,0,0,0,0,0,5,'0',0,0,0,'','A shard of a gold ingot.'),
(1309600003,'Ingot Shard (Right)',19,66,2,1,0,0,'1309600003',1,99,0,0,0,0,0,5,'0',0,0,0,'','A shard of a gold ingot.'),
(1306530030,'Gold Ingot',13,65,3,1,0,0,'1306530030',1,99,0,0,0,0,0,500,'0',0,0,0,'','Sells for 500 gold.');
INSERT INTO type_rob_compose VALUES (1,0,1306530030,1,1309600001,1,1),(1,0,1306530030,1,1309600002,1,1),(1,0,1306530030,1,1309600003,1,1);
INSERT INTO type_systemfunction VALUES (76,'Plunder',-1,15,1,1);
-- Equipment work: gems.
INSERT INTO type_object (id,name,kind,subkind,color,usedlevel,actobject,usedtime,objecticon,weight,stacklimit,baglimit,picktype,gettype,cdtime,buygold,sellgold,validtime,canshop,candecompose,innoclock,useremark,describe) VALUES
(1306530036,'Drill Stone',13,0,1,1,0,0,'1306530036',1,99,0,0,0,0,20,2,'0',1,0,0,'','Opens a gem hole in equipment.'),
(1301110001,'Chipped Ruby',11,0,1,1,0,0,'1301110001',1,99,0,0,0,0,0,5,'0',0,0,0,'','A small ruby to inlay in equipment.'),
(1301110002,'Ruby',11,0,2,1,0,0,'1301110002',1,99,0,0,0,0,0,20,'0',0,0,0,'','A ruby to inlay in equipment.'),
(1301120001,'Chipped Sapphire',11,0,1,1,0,0,'1301120001',1,99,0,0,0,0,0,5,'0',0,0,0,'','A small sapphire to inlay in equipment.');
INSERT INTO type_gem VALUES (1301110001,1,1,1,1,'gem_ruby_1',0),(1301110002,2,1,1,2,'gem_ruby_2',1301110001),(1301120001,1,2,2,3,'gem_sapphire_1',0);
INSERT INTO type_gemappend VALUES (1,1301110001,0,8,10,0),(2,1301110002,0,8,25,0),(3,1301120001,0,1,50,0);
INSERT INTO type_gemcompose VALUES (1,1301110002,1,3,100,0,50);
-- Equipment work: fashion.
INSERT INTO type_object (id,name,kind,subkind,color,usedlevel,actobject,usedtime,objecticon,weight,stacklimit,baglimit,picktype,gettype,cdtime,buygold,sellgold,validtime,canshop,candecompose,innoclock,useremark,describe) VALUES
(1200000002,'Old Festival Hat',12,1,2,1,0,0,'1200000002',1,1,0,0,0,0,0,30,'0',1,1,0,'','A hat from a past festival.');
INSERT INTO type_fashion VALUES (1200000002,-1,0,1);
-- Job 40: a second pet, composed from its soulstones; the Wolf Pup's second advance.
INSERT INTO type_object (id,name,kind,subkind,color,usedlevel,actobject,usedtime,objecticon,weight,stacklimit,baglimit,picktype,gettype,cdtime,buygold,sellgold,validtime,canshop,candecompose,innoclock,useremark,describe) VALUES
(1306970002,'Ember Fox Soulstone',16,97,2,1,0,0,'1306970002',1,99,0,0,0,0,0,10,'0',0,0,0,'','Gather ten to call an Ember Fox.');
INSERT INTO type_pet VALUES (1606410002,'Ember Fox',1);
INSERT INTO type_compound VALUES (1306970002,1606410002);
INSERT INTO type_pet_compound VALUES (1606410002,1306970002,0,10,1.0),(1606410002,1306970002,1,20,1.2),(1606410001,1306970001,2,40,1.4);
INSERT INTO type_pet_skill VALUES (1606410002,19001,0,0,1,19001),(1606410002,19002,0,1,0,19002);
-- Jobs 49, 52, 53: the professions at levels 12, 20 and 30, where the lover guard, the goblin and trap copies and the world boss open.
INSERT INTO type_playerupgrade (id,name,profession,level,exp,totalexp,hp,mp,strength,intellect,stamina,spirit,phyattack,magattack,indattack,phydefense,magdefense,phycritical,magcritical,magresistance,hit,dodge,blocking,attspeed,castspeed,copymovespeed,hprecover,mprecover,rigidity,icereinforce,iceresistance,firereinforce,fireresistance,lightreinforce,lightresistance,darkreinforce,darkresistance) VALUES
(12,'Warrior',0,12,4500,22100,1455,210,34,9,32,9,113,0,0,85,34,10,0,0,1974,5,10,10000,10000,10000,16,7,10,0,0,0,0,0,0,0,0),
(12,'Mage',1,12,4500,22100,985,550,9,34,17,32,0,130,0,37,69,0,11,10,1974,5,0,10000,10000,10000,8,16,10,0,0,0,0,0,0,0,0),
(12,'Archer',2,12,4500,22100,1155,370,24,17,19,17,116,0,0,53,40,12,0,0,1974,13,0,11000,10000,10000,9,8,10,0,0,0,0,0,0,0,0),
(12,'Saints',3,12,4500,22100,1305,400,19,19,32,21,96,0,0,70,55,9,0,8,1974,5,8,10000,10000,10000,17,9,10,0,0,0,0,0,0,0,0),
(20,'Warrior',0,20,11500,87500,2135,290,50,13,48,13,165,0,0,125,50,14,0,0,3046,5,14,10000,10000,10000,24,11,10,0,0,0,0,0,0,0,0),
(20,'Mage',1,20,11500,87500,1425,790,13,50,25,48,0,190,0,53,101,0,15,14,3046,5,0,10000,10000,10000,12,24,10,0,0,0,0,0,0,0,0),
(20,'Archer',2,20,11500,87500,1675,530,36,25,27,25,168,0,0,77,56,16,0,0,3046,17,0,11000,10000,10000,13,12,10,0,0,0,0,0,0,0,0),
(20,'Saints',3,20,11500,87500,1905,560,27,27,48,29,140,0,0,102,79,13,0,12,3046,5,12,10000,10000,10000,25,13,10,0,0,0,0,0,0,0,0),
(30,'Warrior',0,30,24750,271250,2985,390,70,18,68,18,230,0,0,175,70,19,0,0,4386,5,19,10000,10000,10000,34,16,10,0,0,0,0,0,0,0,0),
(30,'Mage',1,30,24750,271250,1975,1090,18,70,35,68,0,265,0,73,141,0,20,19,4386,5,0,10000,10000,10000,17,34,10,0,0,0,0,0,0,0,0),
(30,'Archer',2,30,24750,271250,2325,730,51,35,37,35,233,0,0,107,76,21,0,0,4386,22,0,11000,10000,10000,18,17,10,0,0,0,0,0,0,0,0),
(30,'Saints',3,30,24750,271250,2655,760,37,37,68,39,195,0,0,142,109,18,0,17,4386,5,17,10000,10000,10000,35,18,10,0,0,0,0,0,0,0,0);
-- Job 74: the guild's copies (chapter 24) and what a win in them gives.
INSERT INTO type_copy VALUES
(2401,'Wolf Pack Lair',24,0,1,'fb_back_2401','fb_2401','fb_name_2401',0,0,'The pack that raids the guild''s lands.'),
(2402,'Bandit Keep',24,0,1,'fb_back_2402','fb_2402','fb_name_2402',0,0,'The bandits'' keep in the hills.');
INSERT INTO type_copyloot VALUES (2401,1,0,1307130003,-1),(2401,1,1,1305610001,-1),(2402,1,0,1306970001,-1);
-- Job 50: the gold-pig trial's copy and its VIP treasure box (a box that stands and fights back with nothing).
INSERT INTO type_copy VALUES (1901,'Gold Vault',19,0,1,'fb_back_1901','fb_1901','fb_name_1901',0,0,'Break the treasure boxes before the time runs out.');
INSERT INTO type_monster (id,name,type,level,hp,mp,strength,intellect,stamina,spirit,phyattack,magattack,indattack,phydefense,magdefense,phycritical,magcritical,magresistance,hit,dodge,blocking,attspeed,castspeed,copymovespeed,hprecover,mprecover,rigidity,icereinforce,iceresistance,firereinforce,fireresistance,lightreinforce,lightresistance,darkreinforce,darkresistance) VALUES
(1200002,'VIP Treasure Box',1,1,1000,0,0,0,0,0,0,0,0,20,20,0,0,0,0,0,0,10000,10000,10000,0,0,100,0,0,0,0,0,0,0,0);
INSERT INTO type_role_show VALUES (1200002,'VIP Treasure Box','CT_NoobstacleMonster',1200002,'',0,10000,0,0,1);
INSERT INTO type_role_module_info VALUES ('1200002',1.0,0.8,0);
INSERT INTO type_role_module_collider VALUES (1200002,'Bip01','(0.8,1,0.8)','(0,0.5,0)','','','body');
-- Job 54: the copy a team guards the lover in (world chapter 2, the team window's chapter 8).
INSERT INTO type_copy VALUES (8001,'Lover''s Garden',8,0,12,'fb_back_1101','fb_1101','fb_name_1101',0,0,'Guard the lover with your team.');
-- Jobs 56, 57, 58, 60: the ladder arena and the top duel open at level 1; the honor shop's goods
-- (price in honor), the arena's score rewards and the honor itself.
INSERT INTO type_systemfunction VALUES (59,'Arena',-1,15,1,1),(34,'Top Duel',-1,16,1,1);
INSERT INTO type_honor_store VALUES (1,1305610001,5,20),(2,1305710001,5,20),(3,1306520001,1,50),(4,1307130003,2,80),(5,1306970001,5,100),(6,1306750021,1,300),(7,1306970002,5,120),(8,1306520001,3,140);
INSERT INTO type_ladder_socre_reward VALUES (1,1305610001,2,10),(2,1306520001,1,30);
INSERT INTO type_object (id,name,kind,subkind,color,usedlevel,actobject,usedtime,objecticon,weight,stacklimit,baglimit,picktype,gettype,cdtime,buygold,sellgold,validtime,canshop,candecompose,innoclock,useremark,describe) VALUES
(1308930001,'Honour',13,0,2,1,0,0,'1308930001',0,0,0,0,0,0,0,0,'0',0,0,0,'','Won in the arena.');
INSERT INTO type_systemfunction VALUES (19,'First Charge',-1,15,1,1),(20,'Online Gift',-1,16,1,1),(21,'Day Card',-1,17,1,1),(22,'More Activities',-1,18,1,1);
-- Job 39: the rune a copy's monster drops (its label over it is the describe).
INSERT INTO type_runes VALUES (1,'fury','Rune of Fury');
-- Each profession's levels up to 30 that had no row, between the rows above (the
-- experience a level asks grows by 50 more each level; totalexp is where the level ends, as the
-- client reads it).
INSERT INTO type_playerupgrade (id,name,profession,level,exp,totalexp,hp,mp,strength,intellect,stamina,spirit,phyattack,magattack,indattack,phydefense,magdefense,phycritical,magcritical,magresistance,hit,dodge,blocking,attspeed,castspeed,copymovespeed,hprecover,mprecover,rigidity,icereinforce,iceresistance,firereinforce,fireresistance,lightreinforce,lightresistance,darkreinforce,darkresistance) VALUES
(4,'Warrior',0,4,700,1500,775,130,18,5,16,5,61,0,0,45,18,6,0,0,903,5,6,10000,10000,10000,8,3,10,0,0,0,0,0,0,0,0),
(5,'Warrior',0,5,1000,2500,860,140,20,6,18,6,68,0,0,50,20,7,0,0,1037,5,7,10000,10000,10000,9,4,10,0,0,0,0,0,0,0,0),
(6,'Warrior',0,6,1350,3850,945,150,22,6,20,6,74,0,0,55,22,7,0,0,1171,5,7,10000,10000,10000,10,4,10,0,0,0,0,0,0,0,0),
(7,'Warrior',0,7,1750,5600,1030,160,24,7,22,7,81,0,0,60,24,8,0,0,1305,5,8,10000,10000,10000,11,5,10,0,0,0,0,0,0,0,0),
(8,'Warrior',0,8,2200,7800,1115,170,26,7,24,7,87,0,0,65,26,8,0,0,1438,5,8,10000,10000,10000,12,5,10,0,0,0,0,0,0,0,0),
(9,'Warrior',0,9,2700,10500,1200,180,28,8,26,8,94,0,0,70,28,9,0,0,1572,5,9,10000,10000,10000,13,6,10,0,0,0,0,0,0,0,0),
(10,'Warrior',0,10,3250,13750,1285,190,30,8,28,8,100,0,0,75,30,9,0,0,1706,5,9,10000,10000,10000,14,6,10,0,0,0,0,0,0,0,0),
(11,'Warrior',0,11,3850,17600,1370,200,32,9,30,9,107,0,0,80,32,10,0,0,1840,5,10,10000,10000,10000,15,7,10,0,0,0,0,0,0,0,0),
(13,'Warrior',0,13,5200,27300,1540,220,36,10,34,10,120,0,0,90,36,11,0,0,2108,5,11,10000,10000,10000,17,8,10,0,0,0,0,0,0,0,0),
(14,'Warrior',0,14,5950,33250,1625,230,38,10,36,10,126,0,0,95,38,11,0,0,2242,5,11,10000,10000,10000,18,8,10,0,0,0,0,0,0,0,0),
(15,'Warrior',0,15,6750,40000,1710,240,40,11,38,11,133,0,0,100,40,12,0,0,2376,5,12,10000,10000,10000,19,9,10,0,0,0,0,0,0,0,0),
(16,'Warrior',0,16,7600,47600,1795,250,42,11,40,11,139,0,0,105,42,12,0,0,2510,5,12,10000,10000,10000,20,9,10,0,0,0,0,0,0,0,0),
(17,'Warrior',0,17,8500,56100,1880,260,44,12,42,12,146,0,0,110,44,13,0,0,2644,5,13,10000,10000,10000,21,10,10,0,0,0,0,0,0,0,0),
(18,'Warrior',0,18,9450,65550,1965,270,46,12,44,12,152,0,0,115,46,13,0,0,2778,5,13,10000,10000,10000,22,10,10,0,0,0,0,0,0,0,0),
(19,'Warrior',0,19,10450,76000,2050,280,48,13,46,13,159,0,0,120,48,14,0,0,2912,5,14,10000,10000,10000,23,11,10,0,0,0,0,0,0,0,0),
(21,'Warrior',0,21,12600,100100,2220,300,52,14,50,14,172,0,0,130,52,15,0,0,3180,5,15,10000,10000,10000,25,12,10,0,0,0,0,0,0,0,0),
(22,'Warrior',0,22,13750,113850,2305,310,54,14,52,14,178,0,0,135,54,15,0,0,3314,5,15,10000,10000,10000,26,12,10,0,0,0,0,0,0,0,0),
(23,'Warrior',0,23,14950,128800,2390,320,56,15,54,15,185,0,0,140,56,16,0,0,3448,5,16,10000,10000,10000,27,13,10,0,0,0,0,0,0,0,0),
(24,'Warrior',0,24,16200,145000,2475,330,58,15,56,15,191,0,0,145,58,16,0,0,3582,5,16,10000,10000,10000,28,13,10,0,0,0,0,0,0,0,0),
(25,'Warrior',0,25,17500,162500,2560,340,60,16,58,16,198,0,0,150,60,17,0,0,3716,5,17,10000,10000,10000,29,14,10,0,0,0,0,0,0,0,0),
(26,'Warrior',0,26,18850,181350,2645,350,62,16,60,16,204,0,0,155,62,17,0,0,3850,5,17,10000,10000,10000,30,14,10,0,0,0,0,0,0,0,0),
(27,'Warrior',0,27,20250,201600,2730,360,64,17,62,17,211,0,0,160,64,18,0,0,3984,5,18,10000,10000,10000,31,15,10,0,0,0,0,0,0,0,0),
(28,'Warrior',0,28,21700,223300,2815,370,66,17,64,17,217,0,0,165,66,18,0,0,4118,5,18,10000,10000,10000,32,15,10,0,0,0,0,0,0,0,0),
(29,'Warrior',0,29,23200,246500,2900,380,68,18,66,18,224,0,0,170,68,19,0,0,4252,5,19,10000,10000,10000,33,16,10,0,0,0,0,0,0,0,0),
(4,'Mage',1,4,700,1500,545,310,5,18,9,16,0,70,0,21,37,0,7,6,903,5,0,10000,10000,10000,4,8,10,0,0,0,0,0,0,0,0),
(5,'Mage',1,5,1000,2500,600,340,6,20,10,18,0,78,0,23,41,0,8,7,1037,5,0,10000,10000,10000,5,9,10,0,0,0,0,0,0,0,0),
(6,'Mage',1,6,1350,3850,655,370,6,22,11,20,0,85,0,25,45,0,8,7,1171,5,0,10000,10000,10000,5,10,10,0,0,0,0,0,0,0,0),
(7,'Mage',1,7,1750,5600,710,400,7,24,12,22,0,93,0,27,49,0,9,8,1305,5,0,10000,10000,10000,6,11,10,0,0,0,0,0,0,0,0),
(8,'Mage',1,8,2200,7800,765,430,7,26,13,24,0,100,0,29,53,0,9,8,1438,5,0,10000,10000,10000,6,12,10,0,0,0,0,0,0,0,0),
(9,'Mage',1,9,2700,10500,820,460,8,28,14,26,0,108,0,31,57,0,10,9,1572,5,0,10000,10000,10000,7,13,10,0,0,0,0,0,0,0,0),
(10,'Mage',1,10,3250,13750,875,490,8,30,15,28,0,115,0,33,61,0,10,9,1706,5,0,10000,10000,10000,7,14,10,0,0,0,0,0,0,0,0),
(11,'Mage',1,11,3850,17600,930,520,9,32,16,30,0,123,0,35,65,0,11,10,1840,5,0,10000,10000,10000,8,15,10,0,0,0,0,0,0,0,0),
(13,'Mage',1,13,5200,27300,1040,580,10,36,18,34,0,138,0,39,73,0,12,11,2108,5,0,10000,10000,10000,9,17,10,0,0,0,0,0,0,0,0),
(14,'Mage',1,14,5950,33250,1095,610,10,38,19,36,0,145,0,41,77,0,12,11,2242,5,0,10000,10000,10000,9,18,10,0,0,0,0,0,0,0,0),
(15,'Mage',1,15,6750,40000,1150,640,11,40,20,38,0,153,0,43,81,0,13,12,2376,5,0,10000,10000,10000,10,19,10,0,0,0,0,0,0,0,0),
(16,'Mage',1,16,7600,47600,1205,670,11,42,21,40,0,160,0,45,85,0,13,12,2510,5,0,10000,10000,10000,10,20,10,0,0,0,0,0,0,0,0),
(17,'Mage',1,17,8500,56100,1260,700,12,44,22,42,0,168,0,47,89,0,14,13,2644,5,0,10000,10000,10000,11,21,10,0,0,0,0,0,0,0,0),
(18,'Mage',1,18,9450,65550,1315,730,12,46,23,44,0,175,0,49,93,0,14,13,2778,5,0,10000,10000,10000,11,22,10,0,0,0,0,0,0,0,0),
(19,'Mage',1,19,10450,76000,1370,760,13,48,24,46,0,183,0,51,97,0,15,14,2912,5,0,10000,10000,10000,12,23,10,0,0,0,0,0,0,0,0),
(21,'Mage',1,21,12600,100100,1480,820,14,52,26,50,0,198,0,55,105,0,16,15,3180,5,0,10000,10000,10000,13,25,10,0,0,0,0,0,0,0,0),
(22,'Mage',1,22,13750,113850,1535,850,14,54,27,52,0,205,0,57,109,0,16,15,3314,5,0,10000,10000,10000,13,26,10,0,0,0,0,0,0,0,0),
(23,'Mage',1,23,14950,128800,1590,880,15,56,28,54,0,213,0,59,113,0,17,16,3448,5,0,10000,10000,10000,14,27,10,0,0,0,0,0,0,0,0),
(24,'Mage',1,24,16200,145000,1645,910,15,58,29,56,0,220,0,61,117,0,17,16,3582,5,0,10000,10000,10000,14,28,10,0,0,0,0,0,0,0,0),
(25,'Mage',1,25,17500,162500,1700,940,16,60,30,58,0,228,0,63,121,0,18,17,3716,5,0,10000,10000,10000,15,29,10,0,0,0,0,0,0,0,0),
(26,'Mage',1,26,18850,181350,1755,970,16,62,31,60,0,235,0,65,125,0,18,17,3850,5,0,10000,10000,10000,15,30,10,0,0,0,0,0,0,0,0),
(27,'Mage',1,27,20250,201600,1810,1000,17,64,32,62,0,243,0,67,129,0,19,18,3984,5,0,10000,10000,10000,16,31,10,0,0,0,0,0,0,0,0),
(28,'Mage',1,28,21700,223300,1865,1030,17,66,33,64,0,250,0,69,133,0,19,18,4118,5,0,10000,10000,10000,16,32,10,0,0,0,0,0,0,0,0),
(29,'Mage',1,29,23200,246500,1920,1060,18,68,34,66,0,258,0,71,137,0,20,19,4252,5,0,10000,10000,10000,17,33,10,0,0,0,0,0,0,0,0),
(4,'Archer',2,4,700,1500,635,210,12,9,11,9,64,0,0,29,24,8,0,0,903,9,0,11000,10000,10000,5,4,10,0,0,0,0,0,0,0,0),
(5,'Archer',2,5,1000,2500,700,230,14,10,12,10,71,0,0,32,26,9,0,0,1037,10,0,11000,10000,10000,6,5,10,0,0,0,0,0,0,0,0),
(6,'Archer',2,6,1350,3850,765,250,15,11,13,11,77,0,0,35,28,9,0,0,1171,10,0,11000,10000,10000,6,5,10,0,0,0,0,0,0,0,0),
(7,'Archer',2,7,1750,5600,830,270,17,12,14,12,84,0,0,38,30,10,0,0,1305,11,0,11000,10000,10000,7,6,10,0,0,0,0,0,0,0,0),
(8,'Archer',2,8,2200,7800,895,290,18,13,15,13,90,0,0,41,32,10,0,0,1438,11,0,11000,10000,10000,7,6,10,0,0,0,0,0,0,0,0),
(9,'Archer',2,9,2700,10500,960,310,20,14,16,14,97,0,0,44,34,11,0,0,1572,12,0,11000,10000,10000,8,7,10,0,0,0,0,0,0,0,0),
(10,'Archer',2,10,3250,13750,1025,330,21,15,17,15,103,0,0,47,36,11,0,0,1706,12,0,11000,10000,10000,8,7,10,0,0,0,0,0,0,0,0),
(11,'Archer',2,11,3850,17600,1090,350,23,16,18,16,110,0,0,50,38,12,0,0,1840,13,0,11000,10000,10000,9,8,10,0,0,0,0,0,0,0,0),
(13,'Archer',2,13,5200,27300,1220,390,26,18,20,18,123,0,0,56,42,13,0,0,2108,14,0,11000,10000,10000,10,9,10,0,0,0,0,0,0,0,0),
(14,'Archer',2,14,5950,33250,1285,410,27,19,21,19,129,0,0,59,44,13,0,0,2242,14,0,11000,10000,10000,10,9,10,0,0,0,0,0,0,0,0),
(15,'Archer',2,15,6750,40000,1350,430,29,20,22,20,136,0,0,62,46,14,0,0,2376,15,0,11000,10000,10000,11,10,10,0,0,0,0,0,0,0,0),
(16,'Archer',2,16,7600,47600,1415,450,30,21,23,21,142,0,0,65,48,14,0,0,2510,15,0,11000,10000,10000,11,10,10,0,0,0,0,0,0,0,0),
(17,'Archer',2,17,8500,56100,1480,470,32,22,24,22,149,0,0,68,50,15,0,0,2644,16,0,11000,10000,10000,12,11,10,0,0,0,0,0,0,0,0),
(18,'Archer',2,18,9450,65550,1545,490,33,23,25,23,155,0,0,71,52,15,0,0,2778,16,0,11000,10000,10000,12,11,10,0,0,0,0,0,0,0,0),
(19,'Archer',2,19,10450,76000,1610,510,35,24,26,24,162,0,0,74,54,16,0,0,2912,17,0,11000,10000,10000,13,12,10,0,0,0,0,0,0,0,0),
(21,'Archer',2,21,12600,100100,1740,550,38,26,28,26,175,0,0,80,58,17,0,0,3180,18,0,11000,10000,10000,14,13,10,0,0,0,0,0,0,0,0),
(22,'Archer',2,22,13750,113850,1805,570,39,27,29,27,181,0,0,83,60,17,0,0,3314,18,0,11000,10000,10000,14,13,10,0,0,0,0,0,0,0,0),
(23,'Archer',2,23,14950,128800,1870,590,41,28,30,28,188,0,0,86,62,18,0,0,3448,19,0,11000,10000,10000,15,14,10,0,0,0,0,0,0,0,0),
(24,'Archer',2,24,16200,145000,1935,610,42,29,31,29,194,0,0,89,64,18,0,0,3582,19,0,11000,10000,10000,15,14,10,0,0,0,0,0,0,0,0),
(25,'Archer',2,25,17500,162500,2000,630,44,30,32,30,201,0,0,92,66,19,0,0,3716,20,0,11000,10000,10000,16,15,10,0,0,0,0,0,0,0,0),
(26,'Archer',2,26,18850,181350,2065,650,45,31,33,31,207,0,0,95,68,19,0,0,3850,20,0,11000,10000,10000,16,15,10,0,0,0,0,0,0,0,0),
(27,'Archer',2,27,20250,201600,2130,670,47,32,34,32,214,0,0,98,70,20,0,0,3984,21,0,11000,10000,10000,17,16,10,0,0,0,0,0,0,0,0),
(28,'Archer',2,28,21700,223300,2195,690,48,33,35,33,220,0,0,101,72,20,0,0,4118,21,0,11000,10000,10000,17,16,10,0,0,0,0,0,0,0,0),
(29,'Archer',2,29,23200,246500,2260,710,50,34,36,34,227,0,0,104,74,21,0,0,4252,22,0,11000,10000,10000,18,17,10,0,0,0,0,0,0,0,0),
(4,'Saints',3,4,700,1500,705,240,11,11,16,13,52,0,0,38,31,5,0,4,903,5,4,10000,10000,10000,9,5,10,0,0,0,0,0,0,0,0),
(5,'Saints',3,5,1000,2500,780,260,12,12,18,14,58,0,0,42,34,6,0,5,1037,5,5,10000,10000,10000,10,6,10,0,0,0,0,0,0,0,0),
(6,'Saints',3,6,1350,3850,855,280,13,13,20,15,63,0,0,46,37,6,0,5,1171,5,5,10000,10000,10000,11,6,10,0,0,0,0,0,0,0,0),
(7,'Saints',3,7,1750,5600,930,300,14,14,22,16,69,0,0,50,40,7,0,6,1305,5,6,10000,10000,10000,12,7,10,0,0,0,0,0,0,0,0),
(8,'Saints',3,8,2200,7800,1005,320,15,15,24,17,74,0,0,54,43,7,0,6,1438,5,6,10000,10000,10000,13,7,10,0,0,0,0,0,0,0,0),
(9,'Saints',3,9,2700,10500,1080,340,16,16,26,18,80,0,0,58,46,8,0,7,1572,5,7,10000,10000,10000,14,8,10,0,0,0,0,0,0,0,0),
(10,'Saints',3,10,3250,13750,1155,360,17,17,28,19,85,0,0,62,49,8,0,7,1706,5,7,10000,10000,10000,15,8,10,0,0,0,0,0,0,0,0),
(11,'Saints',3,11,3850,17600,1230,380,18,18,30,20,91,0,0,66,52,9,0,8,1840,5,8,10000,10000,10000,16,9,10,0,0,0,0,0,0,0,0),
(13,'Saints',3,13,5200,27300,1380,420,20,20,34,22,102,0,0,74,58,10,0,9,2108,5,9,10000,10000,10000,18,10,10,0,0,0,0,0,0,0,0),
(14,'Saints',3,14,5950,33250,1455,440,21,21,36,23,107,0,0,78,61,10,0,9,2242,5,9,10000,10000,10000,19,10,10,0,0,0,0,0,0,0,0),
(15,'Saints',3,15,6750,40000,1530,460,22,22,38,24,113,0,0,82,64,11,0,10,2376,5,10,10000,10000,10000,20,11,10,0,0,0,0,0,0,0,0),
(16,'Saints',3,16,7600,47600,1605,480,23,23,40,25,118,0,0,86,67,11,0,10,2510,5,10,10000,10000,10000,21,11,10,0,0,0,0,0,0,0,0),
(17,'Saints',3,17,8500,56100,1680,500,24,24,42,26,124,0,0,90,70,12,0,11,2644,5,11,10000,10000,10000,22,12,10,0,0,0,0,0,0,0,0),
(18,'Saints',3,18,9450,65550,1755,520,25,25,44,27,129,0,0,94,73,12,0,11,2778,5,11,10000,10000,10000,23,12,10,0,0,0,0,0,0,0,0),
(19,'Saints',3,19,10450,76000,1830,540,26,26,46,28,135,0,0,98,76,13,0,12,2912,5,12,10000,10000,10000,24,13,10,0,0,0,0,0,0,0,0),
(21,'Saints',3,21,12600,100100,1980,580,28,28,50,30,146,0,0,106,82,14,0,13,3180,5,13,10000,10000,10000,26,14,10,0,0,0,0,0,0,0,0),
(22,'Saints',3,22,13750,113850,2055,600,29,29,52,31,151,0,0,110,85,14,0,13,3314,5,13,10000,10000,10000,27,14,10,0,0,0,0,0,0,0,0),
(23,'Saints',3,23,14950,128800,2130,620,30,30,54,32,157,0,0,114,88,15,0,14,3448,5,14,10000,10000,10000,28,15,10,0,0,0,0,0,0,0,0),
(24,'Saints',3,24,16200,145000,2205,640,31,31,56,33,162,0,0,118,91,15,0,14,3582,5,14,10000,10000,10000,29,15,10,0,0,0,0,0,0,0,0),
(25,'Saints',3,25,17500,162500,2280,660,32,32,58,34,168,0,0,122,94,16,0,15,3716,5,15,10000,10000,10000,30,16,10,0,0,0,0,0,0,0,0),
(26,'Saints',3,26,18850,181350,2355,680,33,33,60,35,173,0,0,126,97,16,0,15,3850,5,15,10000,10000,10000,31,16,10,0,0,0,0,0,0,0,0),
(27,'Saints',3,27,20250,201600,2430,700,34,34,62,36,179,0,0,130,100,17,0,16,3984,5,16,10000,10000,10000,32,17,10,0,0,0,0,0,0,0,0),
(28,'Saints',3,28,21700,223300,2505,720,35,35,64,37,184,0,0,134,103,17,0,16,4118,5,16,10000,10000,10000,33,17,10,0,0,0,0,0,0,0,0),
(29,'Saints',3,29,23200,246500,2580,740,36,36,66,38,190,0,0,138,106,18,0,17,4252,5,17,10000,10000,10000,34,18,10,0,0,0,0,0,0,0,0);
