-- Stand-in for the report engine server: the sample's sales data, loaded into an in-memory SQLite database at start.
create table sales (region text, product text, amount real, cost real, sale_date date);
insert into sales (region, product, amount, cost, sale_date) values
  ('East',  'Apple', 100,   60,  '2024-01-05'),
  ('East',  'Pear',  187.5, 110, '2024-01-09'),
  ('West',  'Apple', 150,   90,  '2024-01-12'),
  ('East',  'Apple', 50,    30,  '2024-02-02'),
  ('North', 'Plum',  80,    50,  '2024-02-10'),
  ('West',  'Pear',  120,   70,  '2024-02-15'),
  ('North', 'Apple', 70,    40,  '2024-02-20'),
  ('West',  'Plum',  90,    55,  '2024-03-01'),
  ('East',  'Plum',  60,    35,  '2024-03-04'),
  ('West',  'Apple', 30,    20,  '2024-03-08'),
  ('North', 'Pear',  30,    20,  '2024-03-15'),
  ('North', 'Plum',  20,    10,  '2024-03-22'),
  ('East',  'Pear',  12.5,  10,  '2024-03-28');
