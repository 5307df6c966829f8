-- The POS client's local database (SQLite). OleDbHelp runs this file when it opens a database
-- that has no tables yet; the DataSet classes of pos.ClientDataModel take their columns from it.
-- Dates are text 'yyyy-MM-dd HH:mm:ss' (type DATETIME), so text comparison orders them.

-- System parameters. parmid 'storeid': this POS's store; 'maxrefno': the last ticket number;
-- 'intercept<N>': barcode cut rule N, the number of leading characters that make the sku.
CREATE TABLE sys_parm (
    parmid TEXT PRIMARY KEY,
    parmvalue TEXT,
    remark TEXT
);

-- Cashiers. userlevel: the user's right; isposchgadj '1': may change prices at the till.
CREATE TABLE sys_user (
    userid TEXT PRIMARY KEY,
    username TEXT,
    storeid TEXT,
    userlevel INTEGER DEFAULT 0,
    isposchgadj TEXT DEFAULT '0'
);

-- Stores. buyerid: the customer whose prices the store sells at.
CREATE TABLE tc_store (
    storeid TEXT PRIMARY KEY,
    storecode TEXT,
    storename TEXT,
    buyerid TEXT
);

-- Sales staff.
CREATE TABLE tc_stuff (
    stuffid TEXT PRIMARY KEY,
    stuffname TEXT,
    storeid TEXT
);

-- Payment methods. iscashcard 1: the cash card; state 1: in use.
CREATE TABLE tc_payway (
    paywayid TEXT PRIMARY KEY,
    payname TEXT,
    iscashcard INTEGER DEFAULT 0,
    state INTEGER DEFAULT 1
);

-- Member types and their discount.
CREATE TABLE tc_vip (
    itype INTEGER PRIMARY KEY,
    vipname TEXT,
    discount REAL
);

-- Member type discounts by brand.
CREATE TABLE tc_custlevelbrand (
    itype INTEGER,
    brand TEXT,
    discount REAL,
    PRIMARY KEY (itype, brand)
);

-- Members. itype: member type; storeid: the store the card is for, '' or NULL for every store.
CREATE TABLE tc_customer (
    cardno TEXT PRIMARY KEY,
    vipno TEXT,
    vipname TEXT,
    vipid TEXT,
    phone TEXT,
    itype INTEGER,
    storeid TEXT
);

-- Products: one row a style, colour and size. skuout: the outside (bar) code.
CREATE TABLE tc_sku (
    sku TEXT PRIMARY KEY,
    skuout TEXT,
    style TEXT,
    clr TEXT,
    size TEXT
);

-- Styles. year, season, category, brand: attribute ids (tc_attrib); price: the list price.
CREATE TABLE tc_style (
    style TEXT PRIMARY KEY,
    stylename TEXT,
    year TEXT,
    season TEXT,
    category TEXT,
    brand TEXT,
    price REAL
);

-- Prices by buyer (price level).
CREATE TABLE tc_styleprice (
    buyerid TEXT,
    sku TEXT,
    style TEXT,
    price REAL,
    PRIMARY KEY (buyerid, sku)
);

-- Attribute names: attribcode 'style', 'year', 'season', 'category', 'brand', 'clr', 'size'.
CREATE TABLE tc_attrib (
    attribcode TEXT,
    attribid TEXT,
    attribname TEXT,
    PRIMARY KEY (attribcode, attribid)
);

-- Stock by store.
CREATE TABLE TaccStock (
    storeid TEXT,
    sku TEXT,
    qty INTEGER,
    PRIMARY KEY (storeid, sku)
);

-- Local stock kept for synchronisation.
CREATE TABLE tp_stock (
    storeid TEXT,
    sku TEXT,
    qty INTEGER,
    PRIMARY KEY (storeid, sku)
);

-- Discount policies. itype 1 single, 2 multi, 3 total, 4 added single-item, 9 single-item by date.
CREATE TABLE tc_posdiscount (
    flowno TEXT PRIMARY KEY,
    storeid TEXT,
    posid TEXT,
    itype INTEGER,
    sku TEXT,
    qty INTEGER,
    amount REAL,
    discount REAL,
    begindate DATETIME,
    enddate DATETIME
);

-- Discount definitions by member type.
CREATE TABLE TDefDiscount (
    itype INTEGER PRIMARY KEY,
    vipname TEXT,
    discount REAL
);

-- Pre-sale discounts.
CREATE TABLE TDefDisYS (
    flowno TEXT PRIMARY KEY,
    distype TEXT,
    disname TEXT,
    discount REAL,
    begindate DATETIME,
    enddate DATETIME
);

-- Pre-sale discount types.
CREATE TABLE TDefDisTypeYS (
    distype TEXT PRIMARY KEY,
    typename TEXT
);

-- Styles that a pre-sale discount type covers.
CREATE TABLE TDefDisRelYS (
    distype TEXT,
    style TEXT,
    PRIMARY KEY (distype, style)
);

-- Count-based details: the discount of the qty-th item.
CREATE TABLE TDefCountMult (
    qty INTEGER PRIMARY KEY,
    discount REAL
);

-- Balance types by store.
CREATE TABLE TDefMarkBalanceType (
    storeid TEXT,
    balancetype TEXT,
    typename TEXT,
    PRIMARY KEY (storeid, balancetype)
);

-- Item promotions: per-sku rows of a policy (flowno).
CREATE TABLE TDefPosDisSku (
    flowno TEXT,
    storeid TEXT,
    sku TEXT,
    price REAL,
    discount REAL,
    begindate DATETIME,
    enddate DATETIME,
    PRIMARY KEY (flowno, sku)
);

-- Amount-threshold promotions: disamount off a ticket that reaches amount.
CREATE TABLE TDefTicketDis (
    flowno TEXT PRIMARY KEY,
    storeid TEXT,
    amount REAL,
    disamount REAL,
    begindate DATETIME,
    enddate DATETIME
);

-- Tickets. state 0 sale, 1 suspended, 2 return, 3 pre-sale; hdstate 1: a suspended or returned
-- ticket taken up; flag 2: uploaded; transstate: transfer to the mall, 0 not yet.
CREATE TABLE td_saled (
    refno TEXT PRIMARY KEY,
    storeid TEXT,
    posid TEXT,
    billdate DATETIME,
    oprator TEXT,
    stuffid TEXT,
    vipno TEXT,
    cardno TEXT,
    t_qty INTEGER,
    t_amount REAL,
    state INTEGER DEFAULT 0,
    hdstate INTEGER DEFAULT 0,
    flag INTEGER DEFAULT 0,
    transstate INTEGER DEFAULT 0,
    remark TEXT
);

-- Ticket lines.
CREATE TABLE td_saled_dt (
    refno TEXT,
    lineno INTEGER,
    sku TEXT,
    style TEXT,
    clr TEXT,
    size TEXT,
    qty INTEGER,
    price REAL,
    discount REAL,
    amount REAL,
    stuffid TEXT,
    PRIMARY KEY (refno, lineno)
);

-- Ticket payments.
CREATE TABLE td_saled_dt1 (
    refno TEXT,
    lineno INTEGER,
    paywayid TEXT,
    amount REAL,
    PRIMARY KEY (refno, lineno)
);

-- Pre-sale payments.
CREATE TABLE td_saled_dt1ys (
    refno TEXT,
    lineno INTEGER,
    paywayid TEXT,
    amount REAL,
    PRIMARY KEY (refno, lineno)
);
