-- Stand-in seed for the mobile-pay service: the counter its order ids come from.
INSERT INTO CT_Counter (Name, Value) VALUES ('pay_ord_id', 0);
