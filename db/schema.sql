-- CNC 机床监控后端数据库结构（MariaDB，utf8mb4）
CREATE TABLE sys_config (
    id INT AUTO_INCREMENT PRIMARY KEY,
    config_key VARCHAR(100) NOT NULL UNIQUE,
    config_value VARCHAR(500)
);

CREATE TABLE workshop (
    id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(100) NOT NULL,
    sort_order INT NOT NULL DEFAULT 0,
    is_enabled TINYINT(1) NOT NULL DEFAULT 1,
    created_at DATETIME NOT NULL,
    updated_at DATETIME NOT NULL
);

CREATE TABLE brand (
    id INT AUTO_INCREMENT PRIMARY KEY,
    brand_name VARCHAR(100) NOT NULL,
    device_field VARCHAR(100),
    tags_path VARCHAR(200),
    is_enabled TINYINT(1) NOT NULL DEFAULT 1,
    created_at DATETIME NOT NULL,
    updated_at DATETIME NOT NULL
);

CREATE TABLE brand_field_mapping (
    id INT AUTO_INCREMENT PRIMARY KEY,
    brand_id INT NOT NULL,
    standard_field VARCHAR(50) NOT NULL,
    field_name VARCHAR(100),
    match_by VARCHAR(50),
    data_type VARCHAR(50),
    is_required TINYINT(1) NOT NULL DEFAULT 0,
    created_at DATETIME NOT NULL
);

CREATE TABLE collect_address (
    id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(100) NOT NULL,
    url VARCHAR(500),
    brand_id INT NOT NULL,
    collect_interval INT NOT NULL DEFAULT 0,
    is_enabled TINYINT(1) NOT NULL DEFAULT 1,
    created_at DATETIME NOT NULL,
    updated_at DATETIME NOT NULL
);

CREATE TABLE machine (
    id INT AUTO_INCREMENT PRIMARY KEY,
    device_code VARCHAR(100) NOT NULL UNIQUE,
    name VARCHAR(100),
    workshop_id INT NOT NULL DEFAULT 0,
    collect_address_id INT NOT NULL DEFAULT 0,
    brand_id INT NOT NULL DEFAULT 0,
    ip_address VARCHAR(50),
    is_enabled TINYINT(1) NOT NULL DEFAULT 1,
    is_online TINYINT(1) NOT NULL DEFAULT 0,
    last_program_name VARCHAR(200),
    created_at DATETIME NOT NULL,
    updated_at DATETIME NOT NULL
);

CREATE TABLE worker (
    id INT AUTO_INCREMENT PRIMARY KEY,
    code VARCHAR(50) NOT NULL UNIQUE,
    name VARCHAR(100),
    is_enabled TINYINT(1) NOT NULL DEFAULT 1,
    created_at DATETIME NOT NULL,
    updated_at DATETIME NOT NULL
);

CREATE TABLE worker_machine (
    id INT AUTO_INCREMENT PRIMARY KEY,
    worker_id INT NOT NULL,
    machine_id INT NOT NULL,
    created_at DATETIME NOT NULL
);

CREATE TABLE collect_raw (
    id BIGINT AUTO_INCREMENT PRIMARY KEY,
    collect_address_id INT NOT NULL,
    request_time DATETIME NOT NULL,
    response_duration INT,
    is_success TINYINT(1) NOT NULL DEFAULT 0,
    raw_json LONGTEXT
);

CREATE TABLE collector_heartbeat (
    id INT AUTO_INCREMENT PRIMARY KEY,
    collector_name VARCHAR(100) NOT NULL,
    last_collect_time DATETIME
);

CREATE TABLE daily_production (
    id INT AUTO_INCREMENT PRIMARY KEY,
    production_date DATE NOT NULL,
    machine_id INT NOT NULL,
    worker_id INT,
    quantity DECIMAL(12,2) NOT NULL DEFAULT 0
);

CREATE TABLE production_adjustment (
    id BIGINT AUTO_INCREMENT PRIMARY KEY,
    target_table VARCHAR(100),
    target_id INT NOT NULL,
    field_name VARCHAR(100),
    old_value DECIMAL(12,2),
    new_value DECIMAL(12,2) NOT NULL,
    reason VARCHAR(500),
    operator_ip VARCHAR(50),
    created_at DATETIME NOT NULL
);

CREATE TABLE alert (
    id BIGINT AUTO_INCREMENT PRIMARY KEY,
    machine_id INT NOT NULL,
    message VARCHAR(500),
    is_resolved TINYINT(1) NOT NULL DEFAULT 0,
    resolved_at DATETIME,
    created_at DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE screen_config (
    id INT AUTO_INCREMENT PRIMARY KEY,
    screen_key VARCHAR(50) NOT NULL UNIQUE,
    screen_name VARCHAR(100),
    refresh_interval INT NOT NULL DEFAULT 30
);

CREATE TABLE screen_filter (
    id INT AUTO_INCREMENT PRIMARY KEY,
    screen_key VARCHAR(50) NOT NULL,
    workshop_id INT NOT NULL,
    sort_order INT NOT NULL DEFAULT 0
);

CREATE TABLE system_log (
    id BIGINT AUTO_INCREMENT PRIMARY KEY,
    level VARCHAR(20),
    message TEXT,
    created_at DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- 管理员账号：admin / admin123（BCrypt 哈希）
INSERT INTO sys_config (config_key, config_value) VALUES
    ('admin_username', 'admin'),
    ('admin_password_hash', '$2a$11$Rdy.LdBpShP2vt2X//o3veDR5imAMGT7/OLBN7ffQI/0/0p3wc1nW');

INSERT INTO screen_config (screen_key, screen_name, refresh_interval) VALUES ('workshop', '车间大屏', 30);
