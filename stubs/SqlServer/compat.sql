-- SQL Server stand-in: SQL Server built-ins used by the project's SQL that PostgreSQL lacks.
-- Load into the database before the schema (psql -f compat.sql); safe to load again.

-- String concatenation with '+' (text + text; varchar columns and untyped literals resolve to it).
create or replace function tds_text_concat(text, text) returns text
    as $$ select $1 || $2 $$ language sql immutable;
do $$ begin
    if not exists (select 1 from pg_operator
                   where oprname = '+' and oprleft = 'text'::regtype and oprright = 'text'::regtype) then
        create operator + (leftarg = text, rightarg = text, function = tds_text_concat);
    end if;
end $$;

-- MONTH(date) and DAY(date).
create or replace function month(timestamp) returns int
    as $$ select extract(month from $1)::int $$ language sql immutable;
create or replace function day(timestamp) returns int
    as $$ select extract(day from $1)::int $$ language sql immutable;
