-- The bundled save database: the build turns this text into bombguarddb.sqlite with sqlite3.
-- Columns stand in the order that each data class's Parse reads and InsertData binds.
create table bb_bomb_base (bb_id_name text primary key, bb_cooling_time real, bb_area_x integer, bb_area_y integer,
  bb_power integer, bb_keep_time real, bb_price integer, bb_level integer, bb_name text, bb_info text,
  bb_type integer, bb_speed real, bb_speed_cut real, bb_buy_level integer);
insert into bb_bomb_base values ('NormalBomb', 2, 2, 2, 10, 0, 0, 1, 'Normal bomb', 'Blasts the enemies around it.', 0, 10, 1, 1);
insert into bb_bomb_base values ('FreezeBomb', 5, 3, 3, 0, 3, 100, 1, 'Freeze bomb', 'Slows the enemies around it.', 1, 10, 0.5, 2);

create table bb_player_bomb (bb_id_name text, bb_cooling_time real, bb_area_x integer, bb_area_y integer,
  bb_power integer, bb_keep_time real, bb_price integer, bb_level integer, bb_name text, bb_info text,
  bb_type integer, bb_speed real, bb_speed_cut real, bb_position integer, bb_experience integer);
insert into bb_player_bomb values ('NormalBomb', 2, 2, 2, 10, 0, 0, 1, 'Normal bomb', 'Blasts the enemies around it.', 0, 10, 1, 1, 0);
insert into bb_player_bomb values ('FreezeBomb', 5, 3, 3, 0, 3, 100, 1, 'Freeze bomb', 'Slows the enemies around it.', 1, 10, 0.5, 2, 0);

create table bb_goods_base (bb_id_name text primary key, bb_price integer, bb_keep_time real, bb_cooling_time real,
  bb_name text, bb_info text, bb_buy_level integer);
insert into bb_goods_base values ('RemoteControl', 50, 0, 10, 'Remote control', 'Sets off every bomb on the road.', 1);
insert into bb_goods_base values ('TimeStop', 80, 5, 15, 'Time stop', 'Stops the enemies for a while.', 2);

create table bb_player_goods (bb_id_name text, bb_price integer, bb_keep_time real, bb_cooling_time real,
  bb_name text, bb_info text, bb_position integer);
insert into bb_player_goods values ('RemoteControl', 50, 0, 10, 'Remote control', 'Sets off every bomb on the road.', 1);
insert into bb_player_goods values ('TimeStop', 80, 5, 15, 'Time stop', 'Stops the enemies for a while.', 2);

create table bb_player_data (bb_id integer primary key, bb_level integer, bb_money integer, bb_use_experience integer,
  bb_experience integer);
insert into bb_player_data values (1, 1, 0, 0, 0);

create table bb_enemy_base (bb_id_name text primary key, bb_name text, bb_info text, bb_move_speed real,
  bb_attack_speed real, bb_attack integer, bb_hp integer, bb_type integer, bb_money integer, bb_experience integer);
insert into bb_enemy_base values ('NormalEnemy', 'Ghost', 'Floats down the road.', 1, 1.5, 5, 20, 0, 10, 5);
insert into bb_enemy_base values ('StrongEnemy', 'Orc', 'Slow and tough.', 0.7, 2, 10, 40, 1, 20, 10);
