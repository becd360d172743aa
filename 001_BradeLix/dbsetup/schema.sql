-- bradelix database, version 4.1: tables, keys, defaults and sequences.

CREATE TABLE acc_license_expired_reason (
    exr_code varchar(10) NOT NULL,
    exr_reason varchar(80) DEFAULT '' NULL,
    PRIMARY KEY (exr_code)
);

CREATE TABLE crm_customer_appoint (
    customer_appoint_id serial NOT NULL,
    customer_id varchar(20) NOT NULL,
    note varchar(1024) DEFAULT '',
    note_datetime timestamp NULL,
    appoint_datetime timestamp NULL,
    is_appoint boolean DEFAULT false,
    is_active boolean DEFAULT true,
    PRIMARY KEY (customer_appoint_id)
);

CREATE TABLE fin_card (
    card_no varchar(24) NOT NULL,
    customer_id varchar(20) DEFAULT '',
    card_owner_code varchar(30) DEFAULT '',
    card_type_id varchar(30) DEFAULT '',
    card_privilege_id varchar(30) DEFAULT '',
    card_holder_name varchar(128) DEFAULT '',
    expire_month smallint DEFAULT 0,
    expire_year smallint DEFAULT 0,
    note varchar(128) DEFAULT '',
    is_suppress boolean DEFAULT false,
    PRIMARY KEY (card_no)
);

CREATE TABLE fin_card_owner (
    card_owner_code varchar(30) NOT NULL,
    card_owner_name varchar(80) DEFAULT '',
    card_owner_name_en varchar(80) DEFAULT '',
    card_name varchar(80) DEFAULT '',
    card_name_en varchar(80) DEFAULT '',
    is_suppress boolean DEFAULT false,
    PRIMARY KEY (card_owner_code)
);

CREATE TABLE fin_card_type (
    card_type_id varchar(30) NOT NULL,
    card_type_desc varchar(80) DEFAULT '',
    PRIMARY KEY (card_type_id)
);

CREATE TABLE fin_cash_draw_history (
    cash_draw_id serial NOT NULL,
    draw_datetime timestamp NULL,
    user_id varchar(20) DEFAULT '',
    client_id smallint DEFAULT 1,
    invoice_no varchar(30) DEFAULT '',
    sale_amount decimal(12, 4) DEFAULT 0,
    PRIMARY KEY (cash_draw_id)
);

CREATE TABLE inv_gen_name (
    generic_name_id serial NOT NULL,
    generic_name varchar(255) DEFAULT '',
    generic_ext varchar(255) DEFAULT '',
    sub_acc varchar(255) DEFAULT '',
    is_suppress boolean DEFAULT false,
    create_by varchar(20) DEFAULT '',
    create_date timestamp NULL,
    last_date timestamp NULL,
    PRIMARY KEY (generic_name_id)
);

CREATE TABLE inv_gen_name_label (
    generic_name_id int NOT NULL,
    instruction varchar(80) DEFAULT '',
    instruction_en varchar(80) DEFAULT '',
    when_to_use varchar(80) DEFAULT '',
    when_to_use_en varchar(80) DEFAULT '',
    use_for varchar(80) DEFAULT '',
    use_for_en varchar(80) DEFAULT '',
    warning varchar(80) DEFAULT '',
    warning_en varchar(80) DEFAULT '',
    PRIMARY KEY (generic_name_id)
);

CREATE TABLE inv_history (
    history_id serial NOT NULL,
    t_type varchar(10) DEFAULT '',
    t_datetime timestamp NULL,
    t_date_enter timestamp NULL,
    t_enter_by varchar(20) DEFAULT '',
    item_code varchar(20) DEFAULT '',
    lot_no varchar(20) DEFAULT '',
    owner_id varchar(20) DEFAULT '',
    t_loc_id varchar(10) DEFAULT '',
    t_to_loc_id varchar(10) DEFAULT '',
    t_unit_id varchar(10) DEFAULT '',
    t_to_unit_id varchar(10) DEFAULT '',
    t_qty decimal(12, 2) DEFAULT 0,
    t_unit_value decimal(11, 4) DEFAULT 0,
    t_amount decimal(12, 4) DEFAULT 0,
    reason_id varchar(10) DEFAULT '',
    ref_no varchar(50) DEFAULT '',
    PRIMARY KEY (history_id)
);

CREATE TABLE inv_item (
    item_code varchar(20) NOT NULL,
    trade_name varchar(255) DEFAULT '',
    generic_name_id int NULL,
    item_type varchar(20) DEFAULT '',
    med_type_id varchar(10) DEFAULT '',
    reg_group_no varchar(20) DEFAULT '',
    reg_no varchar(30) DEFAULT '',
    barcode varchar(30) DEFAULT '',
    pur_unit_id varchar(10) DEFAULT '',
    sal_unit_id varchar(10) DEFAULT '',
    days_lead_time int DEFAULT 0,
    is_lot_control boolean DEFAULT true,
    is_item_expired_alert boolean DEFAULT true,
    expired_alert_days int DEFAULT 0,
    reach_reorder_point boolean DEFAULT false,
    last_pur_date timestamp NULL,
    last_sell_date timestamp NULL,
    photo_filename varchar(80) DEFAULT '',
    item_note varchar(1024) DEFAULT '',
    is_suppress boolean DEFAULT false,
    create_by varchar(20) DEFAULT '',
    create_date timestamp NULL,
    last_date timestamp NULL,
    vat_excempt boolean DEFAULT false,
    default_loc_id varchar(10) DEFAULT '',
    mi_id int NULL,
    packaging varchar(50) DEFAULT '',
    is_ky11 boolean DEFAULT false,
    is_ky13 boolean DEFAULT false,
    is_delete boolean DEFAULT false,
    PRIMARY KEY (item_code)
);

CREATE TABLE inv_item_label (
    item_code varchar(20) NOT NULL,
    instruction varchar(80) DEFAULT '',
    instruction_en varchar(80) DEFAULT '',
    when_to_use varchar(80) DEFAULT '',
    when_to_use_en varchar(80) DEFAULT '',
    use_for varchar(80) DEFAULT '',
    use_for_en varchar(80) DEFAULT '',
    warning varchar(80) DEFAULT '',
    warning_en varchar(80) DEFAULT '',
    PRIMARY KEY (item_code)
);

CREATE TABLE inv_item_level_price (
    lp_id serial NOT NULL,
    item_code varchar(20) NOT NULL,
    unit_id varchar(10) NOT NULL,
    min_qty decimal(8, 2) DEFAULT 1,
    item_level_amount decimal(11, 4) DEFAULT 0,
    PRIMARY KEY (lp_id)
);

CREATE TABLE inv_item_type (
    item_type varchar(20) NOT NULL,
    item_type_desc varchar(50) DEFAULT '',
    item_prefix varchar(2) DEFAULT '',
    is_drug_type boolean DEFAULT false,
    PRIMARY KEY (item_type)
);

CREATE TABLE inv_item_unit_conv (
    item_code varchar(20) NOT NULL,
    from_unit_id varchar(10) NOT NULL,
    to_unit_id varchar(10) NOT NULL,
    factor decimal(12, 4) DEFAULT 1,
    scale_order int DEFAULT 0,
    PRIMARY KEY (item_code, from_unit_id, to_unit_id)
);

CREATE TABLE inv_item_unit_data (
    item_code varchar(20) NOT NULL,
    unit_id varchar(10) NOT NULL,
    barcode varchar(30) DEFAULT '',
    item_onhand decimal(12, 2) DEFAULT 0,
    item_unit_cost decimal(11, 4) DEFAULT 0,
    lot_size decimal(8, 2) DEFAULT 0,
    reorder_point decimal(8, 2) DEFAULT 0,
    item_unit_pricer decimal(11, 4) DEFAULT 0,
    item_unit_pricew decimal(11, 4) DEFAULT 0,
    PRIMARY KEY (item_code, unit_id)
);

CREATE TABLE inv_item_unit_price (
    item_code varchar(20) NOT NULL,
    unit_id varchar(10) NOT NULL,
    customer_type varchar(20) NOT NULL,
    item_unit_price decimal(11, 4) DEFAULT 0,
    PRIMARY KEY (item_code, unit_id, customer_type)
);

CREATE TABLE inv_loc_onhand (
    lo_id serial NOT NULL,
    item_code varchar(20) DEFAULT '',
    owner_id varchar(20) DEFAULT '',
    loc_id varchar(10) DEFAULT '',
    lot_no varchar(20) DEFAULT '',
    unit_id varchar(10) DEFAULT '',
    loc_onhand decimal(12, 2) DEFAULT 0,
    last_datetime timestamp NULL,
    last_update_by varchar(20) DEFAULT '',
    PRIMARY KEY (lo_id)
);

CREATE TABLE inv_location (
    loc_id varchar(10) NOT NULL,
    loc_name varchar(80) DEFAULT '',
    shop_id varchar(10) DEFAULT '',
    is_suppress boolean DEFAULT false,
    is_sale_loc boolean DEFAULT false,
    sale_loc_seq int DEFAULT 0,
    PRIMARY KEY (loc_id)
);

CREATE TABLE inv_lot (
    lot_no varchar(20) NOT NULL,
    item_code varchar(20) DEFAULT '',
    owner_id varchar(20) DEFAULT '',
    mfg_lot_no varchar(30) DEFAULT '',
    lot_create_date timestamp NULL,
    lot_receive_date timestamp NULL,
    lot_expire_date timestamp NULL,
    is_expired_alert boolean DEFAULT true,
    is_presale_lot boolean DEFAULT false,
    vendor_id varchar(20) DEFAULT '',
    PRIMARY KEY (lot_no)
);

CREATE TABLE inv_lot_unit_data (
    lot_no varchar(20) NOT NULL,
    unit_id varchar(10) NOT NULL,
    lot_onhand decimal(12, 2) DEFAULT 0,
    lot_unit_cost decimal(11, 4) DEFAULT 0,
    is_original_lot_row boolean DEFAULT false,
    lot_unit_pricer decimal(11, 4) DEFAULT 0,
    lot_unit_pricew decimal(11, 4) DEFAULT 0,
    PRIMARY KEY (lot_no, unit_id)
);

CREATE TABLE inv_lot_unit_price (
    lot_no varchar(20) NOT NULL,
    unit_id varchar(10) NOT NULL,
    customer_type varchar(20) NOT NULL,
    lot_unit_price decimal(11, 4) DEFAULT 0,
    PRIMARY KEY (lot_no, unit_id, customer_type)
);

CREATE TABLE inv_manufac_importer (
    mi_id serial NOT NULL,
    mi_name varchar(255) DEFAULT '',
    mi_type char(1) DEFAULT 'M',
    mi_note varchar(1024) DEFAULT '',
    create_by varchar(20) DEFAULT '',
    create_date timestamp NULL,
    last_update timestamp NULL,
    is_suppress boolean DEFAULT false,
    PRIMARY KEY (mi_id)
);

CREATE TABLE inv_med_type (
    med_type_id varchar(10) NOT NULL,
    med_type_desc varchar(80) DEFAULT '',
    med_type_attr varchar(10) DEFAULT '',
    is_suppress boolean DEFAULT false,
    PRIMARY KEY (med_type_id)
);

CREATE TABLE inv_reason (
    reason_id varchar(10) NOT NULL,
    reason_desc varchar(80) DEFAULT '',
    PRIMARY KEY (reason_id)
);

CREATE TABLE inv_unit (
    unit_id varchar(10) NOT NULL,
    unit_desc_local varchar(20) DEFAULT '',
    unit_desc_en varchar(20) DEFAULT '',
    scale smallint DEFAULT 0,
    is_suppress boolean DEFAULT false,
    PRIMARY KEY (unit_id)
);

CREATE TABLE mfg_bom_parent (
    bom_parent_id serial NOT NULL,
    parent_code varchar(20) NOT NULL,
    batch_size decimal(8, 2) DEFAULT 1,
    parent_unit_id varchar(10) DEFAULT '',
    PRIMARY KEY (bom_parent_id)
);

CREATE TABLE mfg_bom_child (
    bom_child_id serial NOT NULL,
    bom_parent_id int NOT NULL,
    child_code varchar(20) NOT NULL,
    seq smallint DEFAULT 0,
    req_qty decimal(8, 2) DEFAULT 0,
    unit_id varchar(10) DEFAULT '',
    PRIMARY KEY (bom_child_id)
);

CREATE TABLE mfg_product_set (
    set_id serial NOT NULL,
    parent_code varchar(20) NOT NULL,
    lot_no varchar(20) DEFAULT '',
    set_qty decimal(8, 2) DEFAULT 0,
    set_unit_id varchar(10) DEFAULT '',
    set_loc_id varchar(10) DEFAULT '',
    set_date timestamp NULL,
    PRIMARY KEY (set_id)
);

CREATE TABLE mfg_product_set_child (
    set_list_id serial NOT NULL,
    set_id int NOT NULL,
    child_code varchar(20) NOT NULL,
    lot_no varchar(20) DEFAULT '',
    qty decimal(8, 2) DEFAULT 0,
    unit_id varchar(10) DEFAULT '',
    cost decimal(12, 4) DEFAULT 0,
    loc_id varchar(10) DEFAULT '',
    PRIMARY KEY (set_list_id)
);

CREATE TABLE pur_item_receipt (
    rc_id serial NOT NULL,
    vendor_id varchar(20) NOT NULL,
    order_type char(1) DEFAULT 'P',
    received_date timestamp NULL,
    item_code varchar(20) NOT NULL,
    lot_no varchar(20) DEFAULT '',
    loc_id varchar(10) DEFAULT '',
    unit_id varchar(10) DEFAULT '',
    qty decimal(8, 2) DEFAULT 0,
    unit_price decimal(11, 4) DEFAULT 0,
    amount decimal(12, 4) DEFAULT 0,
    vat_rate decimal(5, 2) DEFAULT 0,
    vat_amount decimal(10, 4) DEFAULT 0,
    net_amount decimal(12, 4) DEFAULT 0,
    is_presale_lot_replaced boolean DEFAULT false,
    user_id varchar(20) DEFAULT '',
    ref_no varchar(50) DEFAULT '',
    PRIMARY KEY (rc_id)
);

CREATE TABLE pur_order (
    po_no varchar(30) NOT NULL,
    order_type char(1) DEFAULT 'P',
    vendor_id varchar(20) DEFAULT '',
    order_date timestamp NULL,
    due_date timestamp NULL,
    pay_due_date timestamp NULL,
    order_status char(1) DEFAULT 'O',
    is_vat_registrant boolean DEFAULT false,
    total_amount decimal(12, 4) DEFAULT 0,
    total_discount_amount decimal(12, 4) DEFAULT 0,
    total_net_amount_exc_vat decimal(12, 4) DEFAULT 0,
    total_vat_amount decimal(12, 4) DEFAULT 0,
    total_net_amount_inc_vat decimal(12, 4) DEFAULT 0,
    PRIMARY KEY (po_no)
);

CREATE TABLE pur_order_detail (
    po_detail_id serial NOT NULL,
    po_no varchar(30) NOT NULL,
    item_code varchar(20) DEFAULT '',
    row_status char(1) DEFAULT 'O',
    order_qty decimal(8, 2) DEFAULT 0,
    order_unit_id varchar(10) DEFAULT '',
    order_premium_qty decimal(8, 2) DEFAULT 0,
    order_premium_unit_id varchar(10) DEFAULT '',
    quote_unit_price decimal(11, 4) DEFAULT 0,
    quote_amount decimal(12, 4) DEFAULT 0,
    quote_discount_rate decimal(5, 2) DEFAULT 0,
    quote_discount_amount decimal(12, 4) DEFAULT 0,
    quote_discount_mode char(1) DEFAULT 'N',
    quote_net_amount_exc_vat decimal(12, 4) DEFAULT 0,
    quote_vat_rate decimal(5, 2) DEFAULT 0,
    quote_vat_amount decimal(12, 4) DEFAULT 0,
    quote_net_amount_inc_vat decimal(12, 4) DEFAULT 0,
    receipt_no varchar(30) DEFAULT '',
    receive_lot_no varchar(20) DEFAULT '',
    receive_loc_id varchar(10) DEFAULT '',
    mfg_lot_no varchar(30) DEFAULT '',
    expire_date timestamp NULL,
    actual_received_date timestamp NULL,
    actual_qty decimal(8, 2) DEFAULT 0,
    actual_unit_id varchar(10) DEFAULT '',
    actual_premium_qty decimal(8, 2) DEFAULT 0,
    actual_premium_unit_id varchar(10) DEFAULT '',
    actual_unit_price decimal(11, 4) DEFAULT 0,
    actual_amount decimal(12, 4) DEFAULT 0,
    actual_discount_rate decimal(5, 2) DEFAULT 0,
    actual_discount_amount decimal(12, 4) DEFAULT 0,
    actual_discount_mode char(1) DEFAULT 'N',
    actual_bill_discount_amount decimal(12, 4) DEFAULT 0,
    actual_net_amount_exc_vat decimal(12, 4) DEFAULT 0,
    actual_vat_rate decimal(5, 2) DEFAULT 0,
    actual_vat_amount decimal(12, 4) DEFAULT 0,
    actual_net_amount_inc_vat decimal(12, 4) DEFAULT 0,
    is_presale_lot_replaced boolean DEFAULT false,
    receive_user_id varchar(20) DEFAULT '',
    PRIMARY KEY (po_detail_id)
);

CREATE TABLE pur_payment (
    payment_id serial NOT NULL,
    receipt_no varchar(30) DEFAULT '',
    pay_date timestamp NULL,
    payment_type varchar(1) DEFAULT '',
    pay_amount decimal(12, 4) DEFAULT 0,
    card_cheque_no varchar(30) DEFAULT '',
    PRIMARY KEY (payment_id)
);

CREATE TABLE pur_receipt (
    receipt_no varchar(30) NOT NULL,
    vendor_id varchar(20) DEFAULT '',
    order_type char(1) DEFAULT 'P',
    receipt_date timestamp NULL,
    pay_due_date timestamp NULL,
    payment_status char(1) DEFAULT 'N',
    ref_no varchar(50) DEFAULT '',
    total_amount decimal(12, 4) DEFAULT 0,
    total_discount_amount decimal(12, 4) DEFAULT 0,
    bill_discount_rate decimal(5, 2) DEFAULT 0,
    bill_discount_amount decimal(12, 4) DEFAULT 0,
    bill_discount_mode char(1) DEFAULT 'N',
    total_net_amount_exc_vat decimal(12, 4) DEFAULT 0,
    total_vat_amount decimal(12, 4) DEFAULT 0,
    total_net_amount_inc_vat decimal(12, 4) DEFAULT 0,
    is_vat_registrant boolean DEFAULT false,
    PRIMARY KEY (receipt_no)
);

CREATE TABLE pur_reject (
    rj_no varchar(30) NOT NULL,
    vendor_id varchar(20) DEFAULT '',
    reject_date timestamp NULL,
    reject_status char(1) DEFAULT 'O',
    total_creditnote_amount decimal(12, 4) DEFAULT 0,
    PRIMARY KEY (rj_no)
);

CREATE TABLE pur_reject_detail (
    rj_detail_id serial NOT NULL,
    rj_no varchar(30) NOT NULL,
    receipt_no varchar(30) DEFAULT '',
    order_type char(1) DEFAULT 'P',
    item_code varchar(20) DEFAULT '',
    lot_no varchar(20) DEFAULT '',
    loc_id varchar(10) DEFAULT '',
    owner_id varchar(20) DEFAULT '',
    unit_id varchar(10) DEFAULT '',
    qty decimal(8, 2) DEFAULT 0,
    unit_price decimal(11, 4) DEFAULT 0,
    amount decimal(12, 4) DEFAULT 0,
    vat_rate decimal(5, 2) DEFAULT 0,
    vat_amount decimal(10, 4) DEFAULT 0,
    net_amount decimal(12, 4) DEFAULT 0,
    creditnote_amount decimal(12, 4) DEFAULT 0,
    PRIMARY KEY (rj_detail_id)
);

CREATE TABLE pur_vendor (
    vendor_id varchar(20) NOT NULL,
    company_name varchar(255) DEFAULT '',
    contact_title varchar(80) DEFAULT '',
    payment_terms_days int DEFAULT 0,
    PRIMARY KEY (vendor_id)
);

CREATE TABLE rtrn_order (
    rtrn_order_no varchar(30) NOT NULL,
    order_date timestamp NULL,
    order_user_id varchar(20) DEFAULT '',
    order_status varchar(1) DEFAULT '',
    target_license_id varchar(30) DEFAULT '',
    target_branch_name varchar(80) DEFAULT '',
    received_date timestamp NULL,
    recieve_user_id varchar(20) DEFAULT '',
    remote_status varchar(1) DEFAULT '',
    posted_date timestamp NULL,
    count int DEFAULT 0,
    total_amount decimal(12, 4) DEFAULT 0,
    PRIMARY KEY (rtrn_order_no)
);

CREATE TABLE rtrn_order_detail (
    rtrn_order_detail_id serial NOT NULL,
    rtrn_order_no varchar(30) NOT NULL,
    seq int DEFAULT 0,
    item_code varchar(20) DEFAULT '',
    lot_no varchar(20) DEFAULT '',
    unit_id varchar(10) DEFAULT '',
    qty decimal(8, 2) DEFAULT 0,
    unit_cost decimal(11, 4) DEFAULT 0,
    amount decimal(12, 4) DEFAULT 0,
    PRIMARY KEY (rtrn_order_detail_id)
);

CREATE TABLE rtrn_receive (
    rtrn_receive_no varchar(30) NOT NULL,
    rtrn_order_no varchar(30) DEFAULT '',
    source_license_id varchar(30) DEFAULT '',
    order_user_id varchar(20) DEFAULT '',
    recieve_user_id varchar(20) DEFAULT '',
    receive_status int DEFAULT 0,
    posted_date timestamp NULL,
    count int DEFAULT 0,
    PRIMARY KEY (rtrn_receive_no)
);

CREATE TABLE rtrn_receive_detail (
    rtrn_receive_detail_id serial NOT NULL,
    rtrn_receive_no varchar(30) NOT NULL,
    item_code varchar(20) DEFAULT '',
    lot_no varchar(20) DEFAULT '',
    mfg_lot_no varchar(30) DEFAULT '',
    expire_date timestamp NULL,
    unit_id varchar(10) DEFAULT '',
    qty decimal(8, 2) DEFAULT 0,
    unit_cost decimal(11, 4) DEFAULT 0,
    amount decimal(12, 4) DEFAULT 0,
    PRIMARY KEY (rtrn_receive_detail_id)
);

CREATE TABLE sal_customer (
    customer_id varchar(20) NOT NULL,
    customer_type varchar(20) DEFAULT '',
    company_name varchar(255) DEFAULT '',
    contact_title varchar(80) DEFAULT '',
    customer_prop varchar(10) DEFAULT '',
    payment_terms_days int DEFAULT 0,
    photo_filename varchar(80) DEFAULT '',
    allergic_records varchar(1024) DEFAULT '',
    price_source char(1) DEFAULT 'T',
    is_temporary boolean DEFAULT false,
    PRIMARY KEY (customer_id)
);

CREATE TABLE sal_customer_type (
    customer_type varchar(20) NOT NULL,
    customer_type_name varchar(80) DEFAULT '',
    customer_type_desc varchar(255) DEFAULT '',
    is_suppress boolean DEFAULT false,
    PRIMARY KEY (customer_type)
);

CREATE TABLE sal_goodsreturn (
    gr_no varchar(30) NOT NULL,
    ref_invoice_no varchar(30) DEFAULT '',
    customer_id varchar(20) DEFAULT '',
    return_date timestamp NULL,
    return_total_amount decimal(12, 4) DEFAULT 0,
    return_total_discount decimal(10, 4) DEFAULT 0,
    return_net_amount decimal(12, 4) DEFAULT 0,
    return_vat_rate decimal(5, 2) DEFAULT 0,
    return_vat_amount decimal(10, 4) DEFAULT 0,
    return_net_amount_exc_vat decimal(12, 4) DEFAULT 0,
    gr_status char(1) DEFAULT 'O',
    user_id varchar(20) DEFAULT '',
    client_id smallint DEFAULT 1,
    PRIMARY KEY (gr_no)
);

CREATE TABLE sal_goodsreturn_row (
    gr_row_id serial NOT NULL,
    gr_no varchar(30) NOT NULL,
    ref_invoice_detail_id int DEFAULT 0,
    item_code varchar(20) NOT NULL,
    lot_no varchar(20) DEFAULT '',
    loc_id varchar(10) DEFAULT '',
    unit_id varchar(10) NOT NULL,
    return_qty decimal(8, 2) DEFAULT 0,
    gross_amount_inc_vat decimal(12, 4) DEFAULT 0,
    gross_unit_price_inc_vat decimal(11, 4) DEFAULT 0,
    gross_amount_exc_vat decimal(12, 4) DEFAULT 0,
    gross_unit_price_exc_vat decimal(11, 4) DEFAULT 0,
    row_discount_rate decimal(5, 2) DEFAULT 0,
    row_discount decimal(10, 4) DEFAULT 0,
    row_discount_mode char(1) DEFAULT 'A',
    bill_discount decimal(10, 4) DEFAULT 0,
    row_vat_amount decimal(10, 4) DEFAULT 0,
    net_amount_inc_vat decimal(12, 4) DEFAULT 0,
    net_unit_price_inc_vat decimal(11, 4) DEFAULT 0,
    net_amount_exc_vat decimal(12, 4) DEFAULT 0,
    net_unit_price_exc_vat decimal(11, 4) DEFAULT 0,
    PRIMARY KEY (gr_row_id)
);

CREATE TABLE sal_invoice (
    invoice_no varchar(30) NOT NULL,
    selling_date timestamp NULL,
    customer_id varchar(20) DEFAULT '',
    user_id varchar(20) DEFAULT '',
    client_id smallint DEFAULT 1,
    invoice_status char(1) DEFAULT 'O',
    receipt_status char(1) DEFAULT 'N',
    receipt_term varchar(10) DEFAULT '',
    receipt_due_date timestamp NULL,
    total_cost decimal(12, 4) DEFAULT 0,
    total_amount decimal(12, 4) DEFAULT 0,
    discount_rate decimal(5, 2) DEFAULT 0,
    discount decimal(10, 4) DEFAULT 0,
    discount_mode char(1) DEFAULT 'A',
    net_amount_inc_vat decimal(12, 4) DEFAULT 0,
    net_amount_exc_vat decimal(12, 4) DEFAULT 0,
    vat_rate decimal(5, 2) DEFAULT 0,
    vat_amount decimal(10, 4) DEFAULT 0,
    price_inc_vat boolean DEFAULT true,
    prescriber_name varchar(80) DEFAULT '',
    prescriber_address varchar(255) DEFAULT '',
    PRIMARY KEY (invoice_no)
);

CREATE TABLE sal_invoice_detail (
    invoice_detail_id serial NOT NULL,
    invoice_no varchar(30) NOT NULL,
    seq_no int DEFAULT 0,
    item_code varchar(20) DEFAULT '',
    lot_no varchar(20) DEFAULT '',
    presale_lot_no varchar(20) DEFAULT '',
    owner_id varchar(20) DEFAULT '',
    loc_id varchar(10) DEFAULT '',
    unit_id varchar(10) DEFAULT '',
    qty decimal(8, 2) DEFAULT 0,
    lot_unit_cost decimal(11, 4) DEFAULT 0,
    cost decimal(12, 4) DEFAULT 0,
    gross_unit_price decimal(11, 4) DEFAULT 0,
    gross_amount decimal(12, 4) DEFAULT 0,
    row_discount_rate decimal(5, 2) DEFAULT 0,
    row_discount decimal(10, 4) DEFAULT 0,
    row_discount_mode char(1) DEFAULT 'A',
    bill_discount decimal(10, 4) DEFAULT 0,
    net_amount_inc_vat decimal(12, 4) DEFAULT 0,
    net_unit_price_inc_vat decimal(11, 4) DEFAULT 0,
    net_amount_exc_vat decimal(12, 4) DEFAULT 0,
    net_unit_price_exc_vat decimal(11, 4) DEFAULT 0,
    vat_rate decimal(5, 2) DEFAULT 0,
    vat_amount decimal(10, 4) DEFAULT 0,
    return_qty varchar(9) DEFAULT '0',
    presale_replace_qty varchar(9) DEFAULT '0',
    pending_qty varchar(9) DEFAULT '0',
    is_first_row_of_item_unit boolean DEFAULT true,
    is_set_label boolean DEFAULT false,
    PRIMARY KEY (invoice_detail_id)
);

CREATE TABLE sal_invoice_footer (
    footer_text_id serial NOT NULL,
    seq_no int DEFAULT 0,
    footer_text_local varchar(80) DEFAULT '',
    footer_text_en varchar(80) DEFAULT '',
    PRIMARY KEY (footer_text_id)
);

CREATE TABLE sal_invoice_footer_default (
    footer_text_id serial NOT NULL,
    seq_no int DEFAULT 0,
    footer_text_local varchar(80) DEFAULT '',
    footer_text_en varchar(80) DEFAULT '',
    PRIMARY KEY (footer_text_id)
);

CREATE TABLE sal_invoice_label (
    invoice_detail_id int NOT NULL,
    instruction varchar(80) DEFAULT '',
    when_to_use varchar(80) DEFAULT '',
    use_for varchar(80) DEFAULT '',
    warning varchar(80) DEFAULT '',
    add_text varchar(80) DEFAULT '',
    PRIMARY KEY (invoice_detail_id)
);

CREATE TABLE sal_product_set_child_label (
    parent_invoice_detail_id int NOT NULL,
    child_code varchar(20) NOT NULL,
    child_unit_id varchar(10) NOT NULL,
    instruction varchar(80) DEFAULT '',
    when_to_use varchar(80) DEFAULT '',
    use_for varchar(80) DEFAULT '',
    warning varchar(80) DEFAULT '',
    add_text varchar(80) DEFAULT '',
    PRIMARY KEY (parent_invoice_detail_id, child_code, child_unit_id)
);

CREATE TABLE sal_receipt (
    receipt_id serial NOT NULL,
    invoice_no varchar(30) DEFAULT '',
    receipt_date timestamp NULL,
    receipt_type varchar(1) DEFAULT '',
    receipt decimal(12, 4) DEFAULT 0,
    change decimal(12, 4) DEFAULT 0,
    net_receipt decimal(12, 4) DEFAULT 0,
    card_cheque_no varchar(30) DEFAULT '',
    PRIMARY KEY (receipt_id)
);

CREATE TABLE sys_client (
    client_id smallint NOT NULL,
    client_desc varchar(30) DEFAULT '',
    client_code varchar(16) DEFAULT '',
    pos_id varchar(20) DEFAULT '',
    allow_ilink boolean DEFAULT false,
    PRIMARY KEY (client_id)
);

CREATE TABLE sys_com_setting (
    client_id smallint NOT NULL,
    setting_name_id smallint NOT NULL,
    value varchar(255) DEFAULT '',
    PRIMARY KEY (client_id, setting_name_id)
);

CREATE TABLE sys_config (
    cnf_id varchar(50) NOT NULL,
    cnf_data_type varchar(20) DEFAULT 'string',
    cnf_value varchar(1024) DEFAULT '',
    PRIMARY KEY (cnf_id)
);

CREATE TABLE sys_doc (
    doc_code varchar(20) NOT NULL,
    doc_desc varchar(50) DEFAULT '',
    table_name varchar(50) DEFAULT '',
    column_name varchar(50) DEFAULT '',
    part_type1 int DEFAULT 7,
    part_type2 int DEFAULT 7,
    part_type3 int DEFAULT 7,
    part_type4 int DEFAULT 7,
    part_type5 int DEFAULT 7,
    part_type6 int DEFAULT 7,
    part_type7 int DEFAULT 7,
    part_type8 int DEFAULT 7,
    part_text1 varchar(20) DEFAULT '',
    part_text2 varchar(20) DEFAULT '',
    part_text3 varchar(20) DEFAULT '',
    part_text4 varchar(20) DEFAULT '',
    part_text5 varchar(20) DEFAULT '',
    part_text6 varchar(20) DEFAULT '',
    part_text7 varchar(20) DEFAULT '',
    part_text8 varchar(20) DEFAULT '',
    number_length int DEFAULT 4,
    PRIMARY KEY (doc_code)
);

CREATE TABLE sys_doc_default (
    doc_code varchar(20) NOT NULL,
    part_type1 int DEFAULT 7,
    part_type2 int DEFAULT 7,
    part_type3 int DEFAULT 7,
    part_type4 int DEFAULT 7,
    part_type5 int DEFAULT 7,
    part_type6 int DEFAULT 7,
    part_type7 int DEFAULT 7,
    part_type8 int DEFAULT 7,
    part_text1 varchar(20) DEFAULT '',
    part_text2 varchar(20) DEFAULT '',
    part_text3 varchar(20) DEFAULT '',
    part_text4 varchar(20) DEFAULT '',
    part_text5 varchar(20) DEFAULT '',
    part_text6 varchar(20) DEFAULT '',
    part_text7 varchar(20) DEFAULT '',
    part_text8 varchar(20) DEFAULT '',
    number_length int DEFAULT 4,
    PRIMARY KEY (doc_code)
);

CREATE TABLE sys_drug_label_size (
    size_id serial NOT NULL,
    size_name varchar(80) DEFAULT '',
    width int DEFAULT 90,
    height int DEFAULT 45,
    is_system_size boolean DEFAULT false,
    PRIMARY KEY (size_id)
);

CREATE TABLE sys_feature_auth (
    user_id varchar(20) NOT NULL,
    feature_id varchar(40) NOT NULL,
    feature_value varchar(50) DEFAULT '',
    is_allowed boolean DEFAULT false,
    PRIMARY KEY (user_id, feature_id)
);

CREATE TABLE sys_menu (
    menu_id varchar(20) NOT NULL,
    menu_desc varchar(80) DEFAULT '',
    menu_sequence int DEFAULT 0,
    menu_tool_tip_text varchar(255) DEFAULT '',
    PRIMARY KEY (menu_id)
);

CREATE TABLE sys_page (
    page_id varchar(20) NOT NULL,
    menu_id varchar(20) DEFAULT '',
    page_desc varchar(80) DEFAULT '',
    page_sequence int DEFAULT 0,
    is_default_auth boolean DEFAULT false,
    is_owner_auth boolean DEFAULT false,
    show_as_shortcut boolean DEFAULT false,
    popularity int DEFAULT 0,
    shortcut_sequence int DEFAULT 0,
    shortcut_image_name varchar(80) DEFAULT '',
    PRIMARY KEY (page_id)
);

CREATE TABLE sys_page_auth (
    user_id varchar(20) NOT NULL,
    auth_page_id varchar(20) NOT NULL,
    PRIMARY KEY (user_id, auth_page_id)
);

CREATE TABLE sys_paper_size (
    size_id serial NOT NULL,
    size_name varchar(80) DEFAULT 'A4',
    width decimal(6, 2) DEFAULT 210,
    height decimal(6, 2) DEFAULT 297,
    unit varchar(3) DEFAULT 'mm',
    is_system_size boolean DEFAULT false,
    PRIMARY KEY (size_id)
);

CREATE TABLE sys_person (
    person_id varchar(20) NOT NULL,
    person_type_id varchar(10) DEFAULT '',
    first_name varchar(80) DEFAULT '',
    last_name varchar(80) DEFAULT '',
    nick_name varchar(80) DEFAULT '',
    gender varchar(1) DEFAULT '',
    date_birth_day int DEFAULT 0,
    month_birth_day int DEFAULT 0,
    year_birth_day int DEFAULT 0,
    address varchar(255) DEFAULT '',
    road varchar(80) DEFAULT '',
    tambol varchar(80) DEFAULT '',
    amphur varchar(80) DEFAULT '',
    province_id varchar(10) DEFAULT '',
    postal_code varchar(10) DEFAULT '',
    phone_number varchar(80) DEFAULT '',
    mobile_number varchar(80) DEFAULT '',
    fax_number varchar(80) DEFAULT '',
    email varchar(80) DEFAULT '',
    website varchar(80) DEFAULT '',
    remark varchar(1024) DEFAULT '',
    barcode varchar(30) DEFAULT '',
    tin varchar(30) DEFAULT '',
    is_suppress boolean DEFAULT false,
    PRIMARY KEY (person_id)
);

CREATE TABLE sys_product_label_format (
    format_id serial NOT NULL,
    format_name varchar(80) DEFAULT '',
    size_id int DEFAULT 1,
    column_no int DEFAULT 4,
    row_no int DEFAULT 8,
    page_margin_left int DEFAULT 2,
    page_margin_right int DEFAULT 2,
    page_margin_top int DEFAULT 2,
    page_margin_bottom int DEFAULT 2,
    label_margin_left int DEFAULT 2,
    label_margin_right int DEFAULT 2,
    label_margin_top int DEFAULT 2,
    label_margin_bottom int DEFAULT 2,
    line_spacing int DEFAULT 0,
    show_shop_name boolean DEFAULT false,
    show_product_name boolean DEFAULT true,
    show_barcode boolean DEFAULT true,
    show_barcode_text boolean DEFAULT true,
    show_price boolean DEFAULT true,
    show_unit boolean DEFAULT true,
    shop_name_font_name varchar(80) DEFAULT 'Tahoma',
    shop_name_font_style varchar(80) DEFAULT 'Regular',
    shop_name_font_size decimal(5, 2) DEFAULT 9,
    product_name_font_name varchar(80) DEFAULT 'Tahoma',
    product_name_font_style varchar(80) DEFAULT 'Regular',
    product_name_font_size decimal(5, 2) DEFAULT 9,
    barcode_size int DEFAULT 20,
    price_by_customer_type boolean DEFAULT true,
    price_customer_type varchar(20) DEFAULT '',
    price_font_name varchar(80) DEFAULT 'Tahoma',
    price_font_style varchar(80) DEFAULT 'Regular',
    price_font_size decimal(5, 2) DEFAULT 9.75,
    PRIMARY KEY (format_id)
);

CREATE TABLE sys_product_label_itemgroup (
    itemgroup_id serial NOT NULL,
    itemgroup_name varchar(80) DEFAULT '',
    PRIMARY KEY (itemgroup_id)
);

CREATE TABLE sys_product_label_itemgroup_list (
    itemgroup_list_id serial NOT NULL,
    itemgroup_id int DEFAULT 0,
    item_code varchar(80) DEFAULT '',
    unit_id varchar(10) DEFAULT '',
    qty int DEFAULT 1,
    PRIMARY KEY (itemgroup_list_id)
);

CREATE TABLE sys_prog_item_auth (
    user_id varchar(20) NOT NULL,
    auth_prog_item_id varchar(40) NOT NULL,
    PRIMARY KEY (user_id, auth_prog_item_id)
);

CREATE TABLE sys_province (
    province_id varchar(10) NOT NULL,
    province_name varchar(50) DEFAULT '',
    province_name_en varchar(50) DEFAULT '',
    acronym varchar(10) DEFAULT '',
    PRIMARY KEY (province_id)
);

CREATE TABLE sys_report_auth (
    user_id varchar(20) NOT NULL,
    report_item_id varchar(40) NOT NULL,
    PRIMARY KEY (user_id, report_item_id)
);

CREATE TABLE sys_report_item (
    report_item_id varchar(40) NOT NULL,
    date_range_type int DEFAULT 0,
    check_list_type int DEFAULT 0,
    rpe_name varchar(80) DEFAULT '',
    report_name varchar(80) DEFAULT '',
    page_id varchar(20) DEFAULT '',
    item_group_id varchar(10) DEFAULT '',
    inquiry_ui_id varchar(80) DEFAULT '',
    contain_profit boolean DEFAULT false,
    item_desc varchar(255) DEFAULT '',
    item_sequence int DEFAULT 0,
    is_default_auth boolean DEFAULT false,
    is_owner_auth boolean DEFAULT false,
    PRIMARY KEY (report_item_id)
);

CREATE TABLE sys_shop (
    shop_id varchar(10) NOT NULL,
    shop_name varchar(255) DEFAULT '',
    shop_name_en varchar(50) DEFAULT '',
    crn varchar(20) DEFAULT '',
    tin varchar(20) DEFAULT '',
    company_id_to_show varchar(5) DEFAULT 'TIN',
    address varchar(255) DEFAULT '',
    address_en varchar(50) DEFAULT '',
    road varchar(80) DEFAULT '',
    road_en varchar(50) DEFAULT '',
    tambol varchar(80) DEFAULT '',
    tambol_en varchar(50) DEFAULT '',
    amphur varchar(80) DEFAULT '',
    amphur_en varchar(50) DEFAULT '',
    province_id varchar(10) DEFAULT '',
    postal_code varchar(10) DEFAULT '',
    phone_number varchar(80) DEFAULT '',
    fax_number varchar(80) DEFAULT '',
    website varchar(80) DEFAULT '',
    email varchar(80) DEFAULT '',
    is_vat_registrant boolean DEFAULT false,
    vat_rate decimal(5, 2) DEFAULT 7,
    logo_filename varchar(80) DEFAULT '',
    logo2_filename varchar(80) DEFAULT '',
    logo3_filename varchar(80) DEFAULT '',
    sep_inv_no boolean DEFAULT true,
    price_inc_vat boolean DEFAULT true,
    is_head_office boolean DEFAULT true,
    branch_no varchar(10) DEFAULT '',
    logo0_filename varchar(80) DEFAULT '',
    PRIMARY KEY (shop_id)
);

CREATE TABLE sys_user (
    user_id varchar(20) NOT NULL,
    password varchar(50) DEFAULT '',
    first_name varchar(80) DEFAULT '',
    last_name varchar(80) DEFAULT '',
    title varchar(80) DEFAULT '',
    photo_filename varchar(80) DEFAULT '',
    PRIMARY KEY (user_id)
);

CREATE TABLE tb_member (
    memberid varchar(20) NOT NULL,
    title_id varchar(10) DEFAULT '',
    mem_name varchar(80) DEFAULT '',
    mem_address varchar(255) DEFAULT '',
    mem_phone varchar(80) DEFAULT '',
    PRIMARY KEY (memberid)
);

CREATE TABLE vat_tax_invoice (
    tax_invoice_no varchar(30) NOT NULL,
    ref_invoice_no varchar(30) NOT NULL,
    tax_inv_datetime timestamp NULL,
    user_id varchar(20) DEFAULT '',
    client_id smallint DEFAULT 1,
    PRIMARY KEY (tax_invoice_no)
);
