<?php
// Stand-in for the SqlWeb endpoint that SqlWeb.Data posts to, run on PHP's built-in server:
// takes {"database", "query", "parameters"}, runs the query through PDO on MySQL/MariaDB and answers
// {"status": {"errno", "error"}, "meta": [getColumnMeta of each column], "data": [rows as arrays]}.
// Database host, user and password come from SQLWEB_DB_HOST, SQLWEB_DB_USER, SQLWEB_DB_PASSWORD.

header('Content-Type: application/json');

$request = json_decode(file_get_contents('php://input'), true) ?: [];
$answer = ['status' => ['errno' => 0, 'error' => ''], 'meta' => [], 'data' => []];

try {
    $dsn = sprintf('mysql:host=%s;dbname=%s;charset=utf8mb4',
        getenv('SQLWEB_DB_HOST') ?: 'localhost', $request['database'] ?? '');
    $pdo = new PDO($dsn, getenv('SQLWEB_DB_USER') ?: 'sqlweb', getenv('SQLWEB_DB_PASSWORD') ?: 'sqlweb',
        [PDO::ATTR_ERRMODE => PDO::ERRMODE_EXCEPTION]);

    $statement = $pdo->prepare($request['query'] ?? '');
    $statement->execute($request['parameters'] ?? []);

    for ($i = 0; $i < $statement->columnCount(); $i++) {
        $answer['meta'][] = $statement->getColumnMeta($i);
    }
    if ($answer['meta']) {
        foreach ($statement->fetchAll(PDO::FETCH_NUM) as $row) {
            foreach ($row as $i => $cell) {
                if ($cell === null) {
                    continue;
                }
                $type = $answer['meta'][$i]['native_type'] ?? '';
                if ($type === 'BLOB') {
                    $row[$i] = bin2hex($cell);
                } elseif ($type === 'BIT' && is_string($cell)) {
                    $row[$i] = hexdec(bin2hex($cell));
                }
            }
            $answer['data'][] = $row;
        }
    }
} catch (PDOException $e) {
    $answer['status'] = ['errno' => $e->errorInfo[1] ?? $e->getCode(), 'error' => $e->getMessage()];
}

echo json_encode($answer);
